/*
 * Forwards user-company queries to IUsuarioEmpresaRepositorio, with an empty name and zero codes
 * as defaults. How those defaults filter is up to the repository.
 */
using System.Collections.Generic;
using System.Web;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;

namespace Cyvafen.Dominio.Servicos
{
    public class UsuarioEmpresaServico
    {
        private readonly IUsuarioEmpresaRepositorio _repositorio;

        public UsuarioEmpresaServico(IUsuarioEmpresaRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        public IList<UsuarioEmpresa> RetornarTodos(string nome = "", int empresa = 0, int estabelecimento = 0)
        {
            return _repositorio.RetornarTodos(nome, empresa, estabelecimento);
        }

        public bool VerificaUsuarioEmpresa(string nome = "", int empresa = 0, int estabelecimento = 0)
        {
            // Returns true when the forwarded query returns at least one row.
            return RetornarTodos(nome, empresa, estabelecimento).Count > 0;
        }

        public UsuarioEmpresa RetornaPermissaoUsuario(string nomeUsuario)
        {            
            return _repositorio.RetornaPermissaoUsuario(nomeUsuario);
        }
    }
}
