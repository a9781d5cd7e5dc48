/*
 * Reads the customization record and license-related flags from its repository and reduces them to
 * strings or booleans for callers. It does not derive from the generic base service, so it offers
 * no save or delete. Each flag method queries the repository again and nothing is cached.
 */
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class PersonalizacaoServico
    {
        private readonly IPersonalizacaoRepositorio _repositorio;

        public PersonalizacaoServico(IPersonalizacaoRepositorio personalizacaoRepositorio)
        {
            _repositorio = personalizacaoRepositorio;
        }

        public Personalizacao RetornarPersonalizacao()
        {
            return _repositorio.RetornarPersonalizacao();
        }

        public string TesteConexao()
        {
            try
            {
                var personalizacao = RetornarPersonalizacao();
                // A null record reports "error". Any exception returns its message followed by the
                // inner exception text, which is empty when there is none.
                return personalizacao != null ? "success" : "error";
            }
            catch (System.Exception e)
            {
                return e.Message + " Inner: " + e.InnerException;
            }
        }

        public string RetornarLicenciadoPara()
        {
            return _repositorio.RetornarLicenciadoPara();
        }

        public bool RetornarStatusJustificativaDSR()
        {
            // Only a stored value of 1 counts as enabled; any other value yields false.
            return _repositorio.RetornarStatusJustificativaDSR() == 1;
        }

        public bool RetornaLiberadoQuiosqueWeb()
        {
            // A missing record yields false rather than throwing.
            return RetornarPersonalizacao()?.QuiosqueWebLiberado ?? false;
        }

        public bool RetornaLiberadoSupervisorWeb()
        {
            return RetornarPersonalizacao()?.SupervisorWebLiberado ?? false; 
        }
        
        /// <summary>
        /// Obtém informações sobre se o aplicativo quiosque está liberado para uso.
        /// </summary>
        /// <returns>True se o aplicativo quiosque estiver liberado, False caso contrário.</returns>
        public async Task<bool> RetornarQuiosqueAppLiberado()
        {
            return await _repositorio.RetornarQuiosqueAppLiberado(); 
        }
    }
}
