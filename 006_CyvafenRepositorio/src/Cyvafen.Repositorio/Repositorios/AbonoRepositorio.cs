/*
 * Reads Abono records, either all of them sorted by MOA_COD_MOT or one by code, with each method
 * opening and disposing its own NHibernate session.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class AbonoRepositorio : RepositorioBase<Abono>, IAbonoRepositorio
    {
        public IList<Abono> RetornarAbono()
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // List() runs the query before the session is disposed.
                return sessao.QueryOver<Abono>().OrderBy(s => s.MOA_COD_MOT).Asc.List();
            }
        }

        public Abono RetornarAbonoPorCodigo(decimal codigoAbono)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // Take(1) caps the query at one row, so SingleOrDefault yields null when no code
                // matches.
                return sessao.QueryOver<Abono>().Where(s => s.MOA_COD_MOT == codigoAbono).Take(1).SingleOrDefault();
            }
        }
    }
}
