/*
 * Queries clock-in records for one employee, either the whole current day as raw column tuples or
 * a single record identified by its date and time. Each method opens and disposes its own
 * NHibernate session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class MarcacaoRepositorio : RepositorioBase<Marcacao>, IMarcacaoRepositorio
    {
        /// <summary>
        /// Each returned element is an object array holding date, time, MCO_JA_COL and MCO_GEO_LOC
        /// in that order, sorted by time. The Cast is needed because an IList&lt;object[]&gt; is
        /// not an IList&lt;object&gt;.
        /// </summary>
        public IList<object> RetornarMarcacoesDoDia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            // Uses the server's local date, converted so it can be compared with MCO_DT_BAT.
            decimal hoje = DateTimeUtils.Date.ToInt(DateTime.Today);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Marcacao>()
                    .Where(m => m.MCO_COD_EMP == codigoEmpresa && m.MCO_COD_EST == codigoEstabelecimento && m.MCO_COD_FUN == codigoFuncionario && m.MCO_DT_BAT == hoje)
                    .OrderBy(m => m.MCO_HOR_BAT).Asc
                    .SelectList(l => l.Select(m => m.MCO_DT_BAT).Select(m => m.MCO_HOR_BAT).Select(m => m.MCO_JA_COL).Select(m => m.MCO_GEO_LOC))
                    .List<object[]>()
                    .Cast<object>()
                    .ToList();
        }

        /// <summary>
        /// Returns null when no record matches. Take(1) limits the read to one row, so duplicates
        /// do not make SingleOrDefault fail.
        /// </summary>
        public Marcacao RetornarMarcacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal data, decimal hora)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Marcacao>()
                    .Where(m => m.MCO_COD_EMP == codigoEmpresa && m.MCO_COD_EST == codigoEstabelecimento && m.MCO_COD_FUN == matricula
                                && m.MCO_DT_BAT == data && m.MCO_HOR_BAT == hora)
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
