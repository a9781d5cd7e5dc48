/*
 * Maps CartaoPontoConfiguracaoLegenda, passing "APO016" to BaseMap, with a single key and three
 * plain properties.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Classe que  representa a entidade CartaoPontoConfiguracaoLegendaMap.
    /// </summary>
    public class CartaoPontoConfiguracaoLegendaMap : BaseMap<CartaoPontoConfiguracaoLegenda>
    {
        public CartaoPontoConfiguracaoLegendaMap()
            : base("APO016")
        {
            // A composite id with one part still uses NHibernate's composite-key handling, so
            // identity is MSC_COD_EMP alone and equality relies on the entity's Equals and
            // GetHashCode.
            CompositeId().KeyProperty(x => x.MSC_COD_EMP);
            Map(x => x.MSC_DES_1);
            Map(x => x.MSC_DES_2);
            Map(x => x.MSC_DES_3);
        }
    }
}
