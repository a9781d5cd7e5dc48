/*
 * Adds to the UsuarioSituacao repository a lookup of one situation for a supervisor by situation
 * code, and a listing of all situations for that supervisor's name.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IUsuarioSituacaoRepositorio : IRepositorioBase<UsuarioSituacao>
    {
        UsuarioSituacao RetornarSituacaoLiberadaParaSupervisor(string nomeUsuario, decimal codigoSituacao);
        IList<UsuarioSituacao> RetornarTodasSituacoesPorSupervisor(string nomeUsuario);
    }
}
