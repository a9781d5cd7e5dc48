/*
 * Looks up a Funcao by code alone or by code and sequence, and returns a function's description by
 * code and sequence, each straight from the repository.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class FuncaoServico
    {
        private readonly IFuncaoRepositorio _repositorio;

        public FuncaoServico(IFuncaoRepositorio funcaoRepositorio)
        {
            _repositorio = funcaoRepositorio;
        }

        public Funcao RetornaFuncaoPorCodigo(decimal codigo)
        {
            return _repositorio.RetornarFuncaoPorCodigo(codigo);
        }

        public Funcao RetornaFuncaoPorCodigo(decimal codigo, decimal sequencia)
        {
            return _repositorio.RetornarFuncaoPorCodigo(codigo, sequencia);
        }

        public string RetornaDescricaoFuncao(decimal codigo, decimal sequencia)
        {
            return _repositorio.RetornarDescricaoFuncao(codigo, sequencia);
        }
    }
}
