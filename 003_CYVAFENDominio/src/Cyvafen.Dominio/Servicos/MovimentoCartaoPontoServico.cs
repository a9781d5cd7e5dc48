/*
 * Returns every time-card movement record from the repository's RetornaTodos, with no filter or
 * paging.
 */
namespace Cyvafen.Dominio.Servicos
{
    using System.Collections.Generic;

    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.IRepositorios;

    public class MovimentoCartaoPontoServico
    {
        private readonly IMovimentoCartaoPontoRepositorio _repositorio;

        public MovimentoCartaoPontoServico(IMovimentoCartaoPontoRepositorio repositorio) 
        {
            _repositorio = repositorio;
        }

        public IList<MovimentoCartaoPonto> RetornarMovimentosCartaoPonto() 
        {
            return _repositorio.RetornaTodos();
        }
    }
}
