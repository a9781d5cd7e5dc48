/*
 * MovimentoCartaoFolha service that does not derive from ServicoBase, so it offers only the
 * employee-and-period query and forwards its five identifiers unchanged to the repository.
 * Mensagens is a public, mutable field that starts empty.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;

namespace Cyvafen.Dominio.Servicos
{
    public class MovimentoCartaoFolhaServico 
    {
        private readonly IMovimentoCartaoFolhaRepositorio _repositorio;
        public List<string> Mensagens;

        public MovimentoCartaoFolhaServico(IMovimentoCartaoFolhaRepositorio repositorio)
        {
            _repositorio = repositorio;
            Mensagens = new List<string>();
        }

        public IList<MovimentoCartaoFolha> RetornarTodosPorFuncionarioPorPeriodo(decimal empresa, decimal estabelecimento, decimal matricula, decimal periodo, decimal tipoPeriodo)
        {
            return _repositorio.RetornarTodosPorFuncionarioPorPeriodo(empresa, estabelecimento, matricula, periodo, tipoPeriodo);
        }
    }
}
