/*
 * Maps the Abono entity to table APO010 through BaseMap, keyed by MOA_COD_MOT alone, with
 * MOA_DES_MOT as its only other column.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Informa os dados do AbonoMap
    /// </summary>
    public class AbonoMap:BaseMap<Cyvafen.Dominio.Entidades.Abono>
    {
        public AbonoMap()
            : base("APO010")
        {
            this.CompositeId()
                .KeyProperty(x => x.MOA_COD_MOT);

            this.Map(x => x.MOA_DES_MOT);
        }

    }
}
