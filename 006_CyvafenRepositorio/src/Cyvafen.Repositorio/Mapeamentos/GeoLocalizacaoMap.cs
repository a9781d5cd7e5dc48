/*
 * Maps GeoLocalizacao, passing "APO224" to BaseMap. It has a five-part key and seven plain
 * properties.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class GeoLocalizacaoMap : BaseMap<GeoLocalizacao>
    {
        public GeoLocalizacaoMap() :base("APO224")
        {
            // GEO_DT_BAT and GEO_HOR_UTC are key parts. Two records with the same GEO_COD_EMP,
            // GEO_COD_EST and GEO_COD_FUN and equal values in both therefore collide as a
            // duplicate key.
            CompositeId()
                .KeyProperty(g => g.GEO_COD_EMP)
                .KeyProperty(g => g.GEO_COD_EST)
                .KeyProperty(g => g.GEO_COD_FUN)
                .KeyProperty(g => g.GEO_DT_BAT)
                .KeyProperty(g => g.GEO_HOR_UTC);

            Map(g => g.GEO_LAT_LON);
            Map(g => g.GEO_TIMEOFFSET_BAT);
            Map(g => g.GEO_TIMESTAMP_BAT);
            Map(g => g.GEO_SPEED_BAT);
            Map(g => g.GEO_MOCKED_BAT);
            Map(g => g.GEO_DT_REG);
            Map(g => g.GEO_HOR_REG);

        }
    }
}
