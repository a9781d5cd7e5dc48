/*
 * Gives GeoLocalizacao records the generic ServicoBase operations over the supplied repository,
 * which is also held in a typed field.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class GeoLocalizacaoServico : ServicoBase<GeoLocalizacao>
    {
        private readonly IGeoLocalizacaoRepositorio _repositorio;

        public GeoLocalizacaoServico(IGeoLocalizacaoRepositorio geoLocalizacaoRepositorio)
            : base(geoLocalizacaoRepositorio)
        {
            _repositorio = geoLocalizacaoRepositorio;
        }

    }
}
