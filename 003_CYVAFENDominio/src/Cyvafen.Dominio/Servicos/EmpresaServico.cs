/*
 * Exposes the ServicoBase operations for Empresa and adds a lookup by id that goes straight to the
 * typed repository.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class EmpresaServico : ServicoBase<Empresa>
    {
        private readonly IEmpresaRepositorio _repositorio;

        public EmpresaServico(IEmpresaRepositorio repositorio)
            : base(repositorio)
        {
            _repositorio = repositorio;
        }

        public Empresa RetornaPorId(decimal id)
        {
            return _repositorio.RetornaPorId(id);
        }

    }
}
