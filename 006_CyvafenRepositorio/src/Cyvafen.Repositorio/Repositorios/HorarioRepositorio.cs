/*
 * Reads a company's schedule rows by HOR_COD_HOR in four ways: a list optionally narrowed to one
 * code, a single row, a set of codes, or only the description column.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class HorarioRepositorio : RepositorioBase<Horario>, IHorarioRepositorio
    {
        /// <summary>
        /// A codigoHorario of zero, the default, lists every schedule of the company sorted by
        /// code. A positive value gives a list holding only the matching rows.
        /// </summary>
        public IList<Horario> RetornarHorarios(decimal codigoEmpresa, decimal codigoHorario = 0)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<Horario>().Where(h => h.HOR_COD_EMP == codigoEmpresa);
                if (codigoHorario > 0)
                    consulta = consulta.Where(h => h.HOR_COD_HOR == codigoHorario);
                return consulta.OrderBy(h => h.HOR_COD_HOR).Asc.List();
            }
        }

        public Horario RetornarHorarioPorCodigo(decimal codigoEmpresa, decimal codigoHorario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Horario>()
                    .Where(h => h.HOR_COD_EMP == codigoEmpresa && h.HOR_COD_HOR == codigoHorario)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// No sorting is applied, so rows come back in database order. Codes with no schedule are
        /// simply missing from the result.
        /// </summary>
        public IList<Horario> RetornarHorariosPorCodigo(decimal codigoEmpresa, decimal[] codigosHorario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Horario>()
                    .Where(h => h.HOR_COD_EMP == codigoEmpresa)
                    .AndRestrictionOn(h => h.HOR_COD_HOR).IsIn(codigosHorario)
                    .List();
        }

        /// <summary>
        /// Projects only HOR_DES_HOR, and gives null when no schedule matches.
        /// </summary>
        public string RetornarDescricaoHorario(decimal codigoEmpresa, decimal codigoHorario)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Horario>()
                    .Where(h => h.HOR_COD_EMP == codigoEmpresa && h.HOR_COD_HOR == codigoHorario)
                    .Select(h => h.HOR_DES_HOR)
                    .Take(1)
                    .SingleOrDefault<string>();
        }
    }
}
