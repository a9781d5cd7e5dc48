/*
 * Exposes AfastamentoTemporario records only through the generic ServicoBase operations bound to
 * the given repository, with no members of its own.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class AfastamentoTemporarioServico : ServicoBase<AfastamentoTemporario>
    {
        public AfastamentoTemporarioServico(IAfastamentoTemporarioRepositorio afastamentoRepositorio)
            : base(afastamentoRepositorio)
        {
        }
    }
}
