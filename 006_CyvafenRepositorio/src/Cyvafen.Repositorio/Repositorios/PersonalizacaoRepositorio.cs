using NHibernate.Transform;
using System.Linq;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class PersonalizacaoRepositorio : RepositorioBase<Personalizacao>, IPersonalizacaoRepositorio
    {
        /// <summary>
        /// Método responsavel por retornar a personalização do sistema. Monitorar.
        /// </summary>
        public Personalizacao RetornarPersonalizacao()
        {
            using(var session = ConexaoNHibernate.OpenSession())
            {
                // Expects at most one row. An empty table yields null, and more than one row makes
                // SingleOrDefault throw.
                return session.QueryOver<Personalizacao>().SingleOrDefault();
            }
        }

        /// <summary>
        /// Método responsavel por retornar o status para o apontamento de justificativa da atividade DSR. Monitorar.
        /// </summary>
        public decimal RetornarStatusJustificativaDSR()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Take(1) reads only the first row, so extra rows don't throw. With no row the
                // result is 0.
                return session.QueryOver<Personalizacao>()
                        .Select(s => s.PER_MOT_TRO_HOR_DSR)
                        .Take(1)
                        .SingleOrDefault<decimal>();
            }
        }

        /// <summary>
        /// Retona o nome do licenciado.
        /// </summary>
        public string RetornarLicenciadoPara()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Reads the first row only. An empty table returns null.
                return session.QueryOver<Personalizacao>()
                        .Select(s => s.PER_NOME_EMP)
                        .Take(1)
                        .SingleOrDefault<string>();
            }
        }

        /// <summary>
        /// Retorna se há licença do aplicativo do quiosque.
        /// </summary>
        public async Task<bool> RetornarQuiosqueAppLiberado()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // An empty table or a quantity of zero or less both give false.
                return await Task.FromResult(session.QueryOver<Personalizacao>()
                       .Select(s => s.PER_QTD_APP)
                       .Take(1).SingleOrDefault<decimal>()) > 0;
            }
        }
    }
}
