/*
 * Maps EventoFolha, passing "FOL002" to BaseMap. It is keyed by EVE_COD_EMP and EVE_COD_EVE, and
 * EVE_DES_EVE is its only other mapped property.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class EventoFolhaMap : BaseMap<EventoFolha>
    {
        public EventoFolhaMap() : base("FOL002") 
        {
            CompositeId()
                .KeyProperty(x => x.EVE_COD_EMP)
                .KeyProperty(x => x.EVE_COD_EVE);

            Map(x => x.EVE_DES_EVE);
        }
    }
}
