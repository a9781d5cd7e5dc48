/*
 * Maps Local through BaseMap with a three-part composite key and four plain properties.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class LocalMap : BaseMap<Local>
    {
        public LocalMap() : base("FOL105")
        {            
            // The same LOC_COD_LOC may appear under another LOC_COD_EMP or LOC_TPO_LOC, because
            // only all three values together identify a row.
            CompositeId().KeyProperty(a => a.LOC_COD_EMP).KeyProperty(b => b.LOC_TPO_LOC).KeyProperty(c => c.LOC_COD_LOC);
            Map(x => x.LOC_DES_LOC);
            Map(x => x.LOC_COD_GRPS);
            Map(x => x.LOC_GRPS_CTB);
            Map(x => x.LOC_COD_LOC_CTB);
        }
    }
}
