/*
 * Adds to the Usuario repository supervisor authentication and a listing of supervisors by group
 * code.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IUsuarioRepositorio : IRepositorioBase<Usuario>
    {
        /// <summary>
        /// The password defaults to null, so callers may pass only the user name.
        /// </summary>
        Usuario AutenticacaoSupervisor(String usuario, String senha = null);
        IList<Usuario> RetornarSupervisores(decimal codigoGrupo);
    }
}
