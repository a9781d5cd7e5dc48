/*
 * Extends ServicoBase for UsuarioSituacao and adds two supervisor queries that are forwarded to
 * the repository.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;

namespace Cyvafen.Dominio.Servicos
{
    public class UsuarioSituacaoServico : ServicoBase<UsuarioSituacao>
    {
        private readonly IUsuarioSituacaoRepositorio _repositorio;

        public UsuarioSituacaoServico(IUsuarioSituacaoRepositorio usuarioSituacaoRepositorio)
            : base(usuarioSituacaoRepositorio)
        {
            // The same repository also goes to the base; this typed field is what reaches
            // RetornarSituacaoLiberadaParaSupervisor and RetornarTodasSituacoesPorSupervisor.
            _repositorio = usuarioSituacaoRepositorio;
        }

        public UsuarioSituacao RetornarSituacaoLiberadaParaSupervisor(string nomeUsuario, decimal codigoSituacao)
        {
            return _repositorio.RetornarSituacaoLiberadaParaSupervisor(nomeUsuario, codigoSituacao);
        }

        public IList<UsuarioSituacao> RetornarTodasSituacoesPorSupervisor(string nomeUsuario)
        {
            return _repositorio.RetornarTodasSituacoesPorSupervisor(nomeUsuario);
        }
    }
}
