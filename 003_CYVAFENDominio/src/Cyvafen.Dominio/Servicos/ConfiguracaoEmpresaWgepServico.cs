/*
 * Reports whether a first company configuration record can be read: true when the repository
 * returns one, false when it returns null or throws.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class ConfiguracaoEmpresaWgepServico
    {
        private IConfiguracaoEmpresaWgepRepositorio _repositorio;
        
        public ConfiguracaoEmpresaWgepServico(IConfiguracaoEmpresaWgepRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        public bool VerificarConfiguracaoWgep()
        {
            try
            {
                return _repositorio.RetornarPrimeiraConfiguracaoEmpresaWgep() != null;
            }
            catch
            {
                return false;
            }
        }
    }
}
