/*
 * Looks up per-user settings by user name and returns the repository's result unchanged. Mensagens
 * starts as an empty list and nothing in this class adds to it.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class ConfiguracaoUsuarioServico
    {
        private readonly IConfiguracaoUsuarioRepositorio _repositorio;
        
        public List<string> Mensagens { get; private set; }

        public ConfiguracaoUsuarioServico(IConfiguracaoUsuarioRepositorio configuracaoUsuarioRepositorio)
        {
            _repositorio = configuracaoUsuarioRepositorio;
            Mensagens = new List<string>();
        }

        public ConfiguracaoUsuario RetornarConfiguracaoPorUsuario(string usuario)
        {
            return _repositorio.RetornarConfiguracaoPorUsuario(usuario);
        }
    }
}
