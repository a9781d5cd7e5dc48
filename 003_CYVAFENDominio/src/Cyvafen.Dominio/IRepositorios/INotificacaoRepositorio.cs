/*
 * Runs asynchronous notification queries for one employee: a count returned as a long, and a
 * paginated list. Both take an optional status filter that defaults to null; the list's page and
 * pageSize default to 0.
 */
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface INotificacaoRepositorio:IRepositorioBase<Notificacao>
    {
        Task<long> RetornarQuantidadeNotificacoes(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, StatusNotificacao? statusNotificacao = null);
        Task<ListaPaginada<Notificacao>> RetornarNotificacoes(decimal codigoEmpresa , decimal codigoEstabelecimento , decimal matricula, int page = 0, int pageSize = 0, StatusNotificacao? statusNotificacao = null);
    }
}
