/*
 * Maps Justificativa through BaseMap, declaring its key as a composite id made of the single
 * property JUS_COD_JUS, beside two plain properties.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class JustificativaMap : BaseMap<Justificativa>
    {
        public JustificativaMap() : base("APO018")
        {
            CompositeId().KeyProperty(x => x.JUS_COD_JUS);
            Map(x => x.JUS_DES_JUS);
            Map(x => x.JUS_TPO_JUS);
        }
    }
}
