/*
 * Fetches the caption configuration without parameters, on top of the base repository operations.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface ICartaoPontoConfiguracaoLegendaRepositorio : IRepositorioBase<CartaoPontoConfiguracaoLegenda>
    {
        CartaoPontoConfiguracaoLegenda RetornarConfiguracaoLegendaPorEmpresa();
    }
}
