/*
 * Delegates supervisor lookups to IUsuarioRepositorio without adding logic.
 */
using System.Collections.Generic;
using System.Web;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;

namespace Cyvafen.Dominio.Servicos
{
    public class UsuarioServico
    {
        private readonly IUsuarioRepositorio _repositorio;

        public UsuarioServico(IUsuarioRepositorio supervisorRepositorio)
        {
            _repositorio = supervisorRepositorio;
        }

        public Usuario AutenticacaoSupervisor(string usuario)
        {
            // Passes only the user name, with null in the password position.
            var supervisor = _repositorio.AutenticacaoSupervisor(usuario, null);

            return supervisor;
        }

        public IList<Usuario> RetornarSupervisores(decimal codigoGrupo)
        {
            // Returns the supervisors for codigoGrupo exactly as the repository gives them.
            return _repositorio.RetornarSupervisores(codigoGrupo);
        }
    }
}
