/*
 * Exposes the ServicoBase operations for ConfiguracaoCyvafenWeb, handing its repository to the
 * base and also keeping it in a typed field.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class ConfiguracaoCyvafenWebServico : ServicoBase<ConfiguracaoCyvafenWeb>
    {
        private readonly IConfiguracaoCyvafenWebRepositorio _repositorio;

        public ConfiguracaoCyvafenWebServico(IConfiguracaoCyvafenWebRepositorio repositorio)
            : base(repositorio)
        {
            _repositorio = repositorio;
        }
    }
}
