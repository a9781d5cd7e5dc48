/*
 * Wraps IUsuarioAcessoRepositorio for supervisor login, password saving and e-mail lookup.
 * Validation problems are reported through the Mensagens list instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;

namespace Cyvafen.Dominio.Servicos
{
    public class UsuarioAcessoServico
    {
        private readonly IUsuarioAcessoRepositorio _repositorio;
        public List<string> Mensagens { get; private set; }

        public UsuarioAcessoServico(IUsuarioAcessoRepositorio supervisorRepositorio)
        {
            _repositorio = supervisorRepositorio;
            Mensagens = new List<string>();
        }

        public UsuarioAcesso AutenticacaoSupervisor(string usuario, string senha)
        {
            // Mensagens is cleared at the start of each call, so it holds only the messages of the
            // latest authentication.
            Mensagens.Clear();

            // Blank or whitespace-only input returns null before the repository is reached.
            if (string.IsNullOrWhiteSpace(usuario) || string.IsNullOrWhiteSpace(senha))
            {
                Mensagens.Add("Informe o Usuário e a Senha!");
                return null;
            }

            var data = _repositorio.AutenticacaoSupervisor(usuario, senha);

            // A null from the repository is still returned as null, now with an error message
            // added.
            if (data == null)
            {
                Mensagens.Add("Usuário e/ou Senha Inválidos!");                
            }

            return data;
        }

        /// <summary>
        /// Makes the same repository call without validation and without touching Mensagens.
        /// </summary>
        public UsuarioAcesso RetornarUsuarioSenha(string usuario, string senha)
        {
            return _repositorio.AutenticacaoSupervisor(usuario, senha);
        }

        public void AlterarSenha(UsuarioAcesso usuarioAcesso)
        {
            _repositorio.Salvar(usuarioAcesso);
        }

        public string RetornarEmailSupervisor (string usuario)
        {
            // Trims the stored name but not usuario, and compares case-sensitively. When nothing
            // matches, a message text is returned in place of an address.
            var resultado = _repositorio.RetornaTodos().Where(x => x.USU_NOME_USU.Trim().Equals(usuario)).ToList();
            if (resultado.Count() > 0) return resultado.FirstOrDefault().USU_EMAIL_USU;
            return "E-mail do supervisor não encontrado.";
        }
    }
}
