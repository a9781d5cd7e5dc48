/*
 * Repository for LogWebBanco that adds no queries of its own and relies only on RepositorioBase.
 */
using System.Linq.Expressions;
using NHibernate.Criterion;
using NHibernate.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class LogWebBancoRepositorio : RepositorioBase<LogWebBanco>, ILogWebBancoRepositorio
    {
    }
}
