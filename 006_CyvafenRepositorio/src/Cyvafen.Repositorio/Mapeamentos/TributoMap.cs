/*
 * Maps Tributo, passing FOL003 to BaseMap, with a simple identifier and five further properties.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class TributoMap : BaseMap<Tributo>
    {
        public TributoMap()
            : base("FOL003")
        {
            Id(x => x.TRI_PER_TRI);
            // Mapped as decimal columns, these five would each get scale 2 from their IRF segment.
            Map(x => x.TRI_PER_IRF_1);
            Map(x => x.TRI_PER_IRF_2);
            Map(x => x.TRI_PER_IRF_3);
            Map(x => x.TRI_PER_IRF_4);
            Map(x => x.TRI_PER_IRF_5);
        }
    }
}
