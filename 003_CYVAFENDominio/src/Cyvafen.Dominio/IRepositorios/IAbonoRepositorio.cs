/*
 * Lists every abono, or fetches one by its decimal code, on top of the base repository operations.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IAbonoRepositorio : IRepositorioBase<Abono>
    {
        System.Collections.Generic.IList<Abono> RetornarAbono();
        Abono RetornarAbonoPorCodigo(decimal codigoAbono);
    }
}
