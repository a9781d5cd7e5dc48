/*
 * Licence repository contract that adds a lookup for the entry holding the plan tier.
 */
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface ILicencaRepositorio : IRepositorioBase<Licenca>
    {
        Task<Licenca> RetonarTipoPlano();
    }
}
