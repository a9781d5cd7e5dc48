/*
 * Reads Log entries, either all of them or those inside a date range, each call with its own
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class LogRepositorio : RepositorioBase<Log>, ILogRepositorio
    {
        public IList<Log> RetornarLogs()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // No filter or ordering is applied, so every log row is loaded.
                return session.QueryOver<Log>().List();
            }
        }

        public IList<Log> RetornarLogsPorData(DateTime dataInicial, DateTime dataFinal)
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Both bounds are inclusive, so a range from 1 to 5 includes entries stamped
                // exactly at 1 or 5.
                return session.QueryOver<Log>().Where(s => s.DataHoraRotinaExecutada >= dataInicial && s.DataHoraRotinaExecutada <= dataFinal).List<Log>(); ;
            }
        }
    }
}
