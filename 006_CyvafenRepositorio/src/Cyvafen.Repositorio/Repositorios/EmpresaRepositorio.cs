/*
 * Overrides the base RetornaTodos so that every Empresa is returned sorted ascending by
 * CGE_COD_EMPR. It uses a session opened and disposed within the call.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using NHibernate.Criterion;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class EmpresaRepositorio : RepositorioBase<Empresa>, IEmpresaRepositorio
    {
        public override IList<Empresa> RetornaTodos()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                return session.QueryOver<Empresa>().OrderBy(s => s.CGE_COD_EMPR).Asc.List();
            }
        }
    }
}
