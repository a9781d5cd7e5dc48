/*
 * Adds a lookup of one supervisor group by its decimal id.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IGrupoSupervisorRepositorio : IRepositorioBase<GrupoSupervisor>
    {
        GrupoSupervisor RetornarGrupoSupervisorPorId(decimal id);
    }
}
