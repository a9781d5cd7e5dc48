/*
 * Adds to the UsuarioEmpresa repository a listing whose filters default to an empty name and zero
 * company and establishment, plus a permission lookup by user name.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IUsuarioEmpresaRepositorio : IRepositorioBase<UsuarioEmpresa>
    {
        IList<UsuarioEmpresa> RetornarTodos(string nome = "", int empresa = 0, int estabelecimento = 0);
        UsuarioEmpresa RetornaPermissaoUsuario(string nomeUsuario);
    }
}
