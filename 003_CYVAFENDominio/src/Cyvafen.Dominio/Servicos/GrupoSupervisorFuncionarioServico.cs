/*
 * Passes supervisor-group lookups straight to the group repository. Mensagens starts empty, and
 * nothing in this class adds to it.
 */
namespace Cyvafen.Dominio.Servicos
{
    using System.Collections.Generic;

    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.IRepositorios;

    public class GrupoSupervisorFuncionarioServico
    {
        private readonly IGrupoSupervisorFuncionarioRepositorio _repositorio;

        public List<string> Mensagens { get; private set; }

        public GrupoSupervisorFuncionarioServico(IGrupoSupervisorFuncionarioRepositorio grupoSupervisorRepositorio)
        {
            _repositorio = grupoSupervisorRepositorio;

            Mensagens = new List<string>();
        }

        /// <summary>
        /// Establishment and group codes default to 0. How 0 is treated is up to the repository.
        /// </summary>
        public IList<GrupoSupervisorFuncionario> RetornarGrupoPorSupervisor(decimal codigoEmpresa, decimal codigoEstabelecimento = 0, decimal codigoGrupoAbono = 0)
        {
            return _repositorio.RetornarGrupoPorSupervisor(codigoEmpresa, codigoEstabelecimento, codigoGrupoAbono);
        }
    }
}
