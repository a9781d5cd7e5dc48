/*
 * Builds an NHibernate QueryOver over GrupoSupervisorFuncionario rows for one company. It adds
 * establishment and grouping-code filters only when those optional arguments are positive. The
 * matches are listed inside a session that the method opens and disposes itself.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Repositorios;
using NHibernate;
using Cyvafen.Repositorio.Helpers;
using System.Linq.Expressions;

namespace Cyvafen.Repositorio.Repositorios
{
    public class GrupoSupervisorFuncionarioRepositorio : RepositorioBase<GrupoSupervisorFuncionario>, IGrupoSupervisorFuncionarioRepositorio
    {
        public IList<GrupoSupervisorFuncionario> RetornarGrupoPorSupervisor(decimal codigoEmpresa, decimal codigoEstabelecimento = 0, decimal codigoGrupoAbono = 0)
        {
            using (ISession session = ConexaoNHibernate.OpenSession())
            {
                var query = session.QueryOver<GrupoSupervisorFuncionario>()
                    .Where(s => s.GSF_COD_EMP == codigoEmpresa);
                // A zero (the default) or negative argument skips its filter, so
                // RetornarGrupoPorSupervisor(1) returns every row for company 1 across all
                // establishments and groupings.
                if(codigoEstabelecimento > 0)
                    query.Where(s => s.GSF_COD_EST == codigoEstabelecimento);
                if (codigoGrupoAbono > 0)
                    query.Where(s => s.GSF_COD_GAB == codigoGrupoAbono);

                // The query executes here, before the using block disposes the session that
                // produced it.
                return query.List();
            }
        }
    }
}
