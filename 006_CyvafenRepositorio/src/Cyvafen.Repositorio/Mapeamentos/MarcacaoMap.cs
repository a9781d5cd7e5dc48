/*
 * Tells NHibernate how Marcacao is stored under the code APO216 given to BaseMap. Seven properties
 * together form the identity, and every other property maps to a column with the same name.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MarcacaoMap : BaseMap<Marcacao>
    {
        public MarcacaoMap()
            : base("APO216")
        {

            // No single value identifies a row; only all seven together do. NHibernate compares
            // composite identities through the entity's Equals and GetHashCode, so the entity must
            // base both on these seven values.
            this.CompositeId()
                .KeyProperty(x => x.MCO_COD_EMP)
                .KeyProperty(x => x.MCO_COD_EST)
                .KeyProperty(x => x.MCO_COD_FUN)
                .KeyProperty(x => x.MCO_DT_BAT)
                .KeyProperty(x => x.MCO_HOR_BAT)
                .KeyProperty(x => x.MCO_FUN_REL)
                .KeyProperty(x => x.MCO_SEQ_MTO);

            this.Map(x => x.MCO_COD_REL);
            this.Map(x => x.MCO_VAL_FUN);
            this.Map(x => x.MCO_ORI_MTO);
            this.Map(x => x.MCO_TPO_MTO);
            this.Map(x => x.MCO_ENT_SAI);
            this.Map(x => x.MCO_BAT_ALOC);
            this.Map(x => x.MCO_REF_ALOC);
            this.Map(x => x.MCO_ORI_BAT);
            this.Map(x => x.MCO_JA_COL);
            this.Map(x => x.MCO_COD_CRA);
            this.Map(x => x.MCO_NUM_FAB_REP);
            this.Map(x => x.MCO_NUM_NSR);
            // Only these two text columns get explicit sizes, 50 and 5 characters. The sizes feed
            // schema generation and parameter sizing, and every other column keeps NHibernate's
            // defaults.
            this.Map(x => x.MCO_GEO_LOC).Length(50);
            this.Map(x => x.MCO_GMT).Length(5);
            this.Map(x => x.MCO_DT_REG);
            this.Map(x => x.MCO_HOR_REG);
        }
    }
}
