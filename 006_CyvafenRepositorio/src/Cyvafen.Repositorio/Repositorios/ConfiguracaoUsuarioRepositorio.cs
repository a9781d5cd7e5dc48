/*
 * Looks up one user's configuration row for the fixed program name SUPWEB, using a session that
 * closes when the lookup returns.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;


namespace Cyvafen.Repositorio.Repositorios
{
    public class ConfiguracaoUsuarioRepositorio :
        RepositorioBase<ConfiguracaoUsuario>, IConfiguracaoUsuarioRepositorio
    {
        public ConfiguracaoUsuario RetornarConfiguracaoPorUsuario(string usuario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // Both the user name and the program must match, and no match gives null.
                var configUsu = sessao.QueryOver<ConfiguracaoUsuario>()
                    .Where(c => c.EPU_NOME_USU == usuario && c.EPU_NOME_PRG == "SUPWEB")
                    .SingleOrDefault();
                return configUsu;
            }                        
        }
    }

}
