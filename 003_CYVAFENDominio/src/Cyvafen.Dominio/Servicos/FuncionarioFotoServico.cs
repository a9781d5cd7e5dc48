/*
 * Returns the stored photo address for one employee, identified by company, establishment and
 * matricula, straight from its repository.
 */
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class FuncionarioFotoServico
    {
        private readonly IFuncionarioFotoRepositorio _repositorio;
        public FuncionarioFotoServico(IFuncionarioFotoRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        public string RetornarEnderecoFotoPorFuncionario(decimal empresa, decimal estabelecimento, decimal matricula)
        {
            return _repositorio.RetornarEnderecoFotoPorFuncionario(empresa, estabelecimento, matricula);
        }
    }
}
