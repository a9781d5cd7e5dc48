/*
 * Maps the Batida entity for Fluent NHibernate: the constructor passes "APO204" to BaseMap,
 * declares a six-part composite key and then maps thirteen more properties with default settings.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Classe que  representa a entidade BatidaMap.
    /// </summary>
    public class BatidaMap : BaseMap<Batida>
    {
        public BatidaMap()
            : base("APO204")
        {
            // The key has six parts, so identity is the combination of all six values, and
            // NHibernate relies on Batida comparing them in Equals and GetHashCode; rows differing
            // in any one part are distinct entities.
            CompositeId()
                .KeyProperty(a => a.BAT_COD_EMP)
                .KeyProperty(b => b.BAT_COD_EST)
                .KeyProperty(b => b.BAT_COD_FUN)
                .KeyProperty(b => b.BAT_DT_MTO)
                .KeyProperty(b => b.BAT_DT_BAT_MIN)
                .KeyProperty(b => b.BAT_FUN_REL);
            // These properties set no length, type or column name, so they take whatever defaults
            // apply.
            Map(x => x.BAT_DT_BAT);
            Map(x => x.BAT_HOR_BAT);
            Map(x => x.BAT_MIN_BAT);
            Map(x => x.BAT_ORI_BAT);
            Map(x => x.BAT_COD_HOR);
            Map(x => x.BAT_COD_REL);
            Map(x => x.BAT_VAL_FUN_REL);
            Map(x => x.BAT_HOR_FOLGA);
            Map(x => x.BAT_DES_JUS);
            Map(x => x.BAT_NUM_FAB_REP);
            Map(x => x.BAT_NUM_NSR);
            Map(x => x.BAT_GEO_LOC);
            Map(x => x.BAT_GMT);
        }
    }
}
