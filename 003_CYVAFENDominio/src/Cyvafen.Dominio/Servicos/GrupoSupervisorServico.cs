/*
 * Adds a lookup by id to the ServicoBase behaviour for supervisor groups. It keeps a typed
 * reference to the same repository it hands to the base class so it can call the group-specific
 * query.
 */
namespace Cyvafen.Dominio.Servicos
{
    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.IRepositorios;

    public class GrupoSupervisorServico : ServicoBase<GrupoSupervisor>
    {
        private readonly IGrupoSupervisorRepositorio _repositorio;

        public GrupoSupervisorServico(IGrupoSupervisorRepositorio repositorio) : base(repositorio) 
        {
            _repositorio = repositorio;
        }

        public GrupoSupervisor RetornarGrupoSupervisorPorId(decimal id) 
        {
            return _repositorio.RetornarGrupoSupervisorPorId(id);
        }
    }
}
