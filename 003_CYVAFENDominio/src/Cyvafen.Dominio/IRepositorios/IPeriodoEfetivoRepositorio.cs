/*
 * Lists a company's closed effective periods, with optional page and pageSize that default to 0.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Helpers;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IPeriodoEfetivoRepositorio : IRepositorioBase<PeriodoEfetivo>
    {
        IList<PeriodoEfetivo> RetornarPeriodosEncerrados(decimal empresa, int page = 0, int pageSize = 0);
    }
}
