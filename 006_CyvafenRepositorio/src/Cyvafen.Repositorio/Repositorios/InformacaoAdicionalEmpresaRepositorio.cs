/*
 * Serves InformacaoAdicionalEmpresa persistence only through the inherited generic repository
 * base, because the class declares no members itself.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Repositorio.Repositorios
{
    public class InformacaoAdicionalEmpresaRepositorio : RepositorioBase<InformacaoAdicionalEmpresa>, IInformacaoAdicionalEmpresaRepositorio
    {
    }
}
