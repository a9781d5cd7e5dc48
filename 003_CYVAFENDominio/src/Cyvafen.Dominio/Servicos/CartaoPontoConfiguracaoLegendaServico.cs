/*
 * Returns the CartaoPontoConfiguracaoLegenda from its repository unchanged, through a lookup that
 * takes no arguments.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class CartaoPontoConfiguracaoLegendaServico
    {
        private readonly ICartaoPontoConfiguracaoLegendaRepositorio _repositorio;

        public CartaoPontoConfiguracaoLegendaServico(ICartaoPontoConfiguracaoLegendaRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        public CartaoPontoConfiguracaoLegenda RetornarConfiguracaoLegendaPorEmpresa()
        {
            return _repositorio.RetornarConfiguracaoLegendaPorEmpresa();
        }
    }
}
