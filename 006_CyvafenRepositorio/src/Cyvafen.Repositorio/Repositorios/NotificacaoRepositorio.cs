/*
 * Counts and pages one employee's notifications, filtered by company, establishment and employee
 * number plus an optional status. Each method opens its own NHibernate session and runs its query
 * before the session is disposed, wrapping the result in a completed task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class NotificacaoRepositorio : RepositorioBase<Notificacao>, INotificacaoRepositorio
    {
        public async Task<long> RetornarQuantidadeNotificacoes(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, StatusNotificacao? statusNotificacao = null)
        {
            // The count runs synchronously inside this session, so it must finish before the using
            // block disposes the session.
            using (var session = await ConexaoNHibernate.OpenSessionAsync())
            {
                var query = session.QueryOver<Notificacao>()
                    .Where(s => s.funCodigoEmpresa == codigoEmpresa
                    && s.funCodigoEstabelecimento == codigoEstabelecimento
                    && s.funCodigoFuncionario == matricula);

                // With no status, every notification of the employee is counted; otherwise the
                // enum's integer value is matched against Status.
                if (statusNotificacao.HasValue)
                    query.Where(s => s.Status == (int)statusNotificacao.Value);

                return await Task.FromResult(query.RowCountInt64());
            }
        }

        public async Task<ListaPaginada<Notificacao>> RetornarNotificacoes(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, int page = 0, int pageSize = 0, StatusNotificacao? statusNotificacao = null)
        {
            using (var session = await ConexaoNHibernate.OpenSessionAsync())
            {
                var query = session.QueryOver<Notificacao>()
                    .Where(s => s.funCodigoEmpresa == codigoEmpresa
                    && s.funCodigoEstabelecimento == codigoEstabelecimento
                    && s.funCodigoFuncionario == matricula)
                    .OrderBy(s => s.ntfDataHoraNotificacao).Desc;

                if (statusNotificacao.HasValue)
                    query.Where(s => s.Status == (int)statusNotificacao.Value);

                // Ordering newest first by notification date comes before paging, so the pages
                // follow that order.
                return await Task.FromResult(query.Paginado(page, pageSize));
            }
        }
    }
}
