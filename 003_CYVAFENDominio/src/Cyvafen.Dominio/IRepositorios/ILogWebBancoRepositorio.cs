/*
 * Repository for LogWebBanco adds no members to IRepositorioBase.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface ILogWebBancoRepositorio : IRepositorioBase<LogWebBanco>
    {
    }
}
