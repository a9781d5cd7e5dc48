/*
 * Adds lookup by decimal id to the ServicoBase operations for InformacaoAdicionalEmpresa,
 * forwarding to the same repository instance given to the base constructor.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class InformacaoAdicionalEmpresaServico : ServicoBase<InformacaoAdicionalEmpresa>
    {
        private readonly IInformacaoAdicionalEmpresaRepositorio _repositorio;

        public InformacaoAdicionalEmpresaServico(IInformacaoAdicionalEmpresaRepositorio repositorio)
            : base(repositorio)
        {
            _repositorio = repositorio;
        }

        public InformacaoAdicionalEmpresa RetornaPorId(decimal id)
        {
            return _repositorio.RetornaPorId(id);
        }
    }
}
