using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class TributoServico
    {

        private ITributoRepositorio _repositorio;

        public TributoServico(ITributoRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// Retorna o informativo sobre o tributo conforme período
        /// </summary>
        /// <param name="periodo"></param>
        /// <returns></returns>
        public Tributo RetornarPorPeriodo(decimal periodo){
            // The expected format of the period is left to the repository, as is what comes back
            // when no record matches.
            return _repositorio.RetornarPorPeriodo(periodo);
        }
    }
}
