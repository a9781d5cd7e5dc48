/*
 * Maps MovimentoFolha under the code FOL221. A five-part composite key is followed by twenty-six
 * value columns, each stored under its own property name.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MovimentoFolhaMap : BaseMap<MovimentoFolha>
    {
        public MovimentoFolhaMap()
            : base("FOL221")
        {
            // The five values together identify one row. NHibernate compares composite ids through
            // Equals and GetHashCode, for example when it looks in the session cache, so the
            // entity must override both over these values.
            this.CompositeId()
               .KeyProperty(x => x.MFO_COD_EMP)
               .KeyProperty(x => x.MFO_COD_EST)
               .KeyProperty(x => x.MFO_COD_FUN)
               .KeyProperty(x => x.MFO_PER_MTO)
               .KeyProperty(x => x.MFO_TPO_MTO);

            // None of the value columns below sets a length, a not-null rule or a custom type.
            // Their storage follows the property types and NHibernate's defaults.
            this.Map(x => x.MFO_SAL_FUN);
            this.Map(x => x.MFO_SAL_FAM);
            this.Map(x => x.MFO_BAS_INSA);
            this.Map(x => x.MFO_BAS_IN13);
            this.Map(x => x.MFO_BAS_FGSA);
            this.Map(x => x.MFO_BAS_FG13);
            this.Map(x => x.MFO_VAL_FGSA);
            this.Map(x => x.MFO_VAL_FG13);
            this.Map(x => x.MFO_VAL_IRSA);
            this.Map(x => x.MFO_VAL_IRFE);
            this.Map(x => x.MFO_VAL_IR13);
            this.Map(x => x.MFO_VAL_IN13);
            this.Map(x => x.MFO_VAL_INSA);
            this.Map(x => x.MFO_BAS_IRSA);
            this.Map(x => x.MFO_BAS_IR13);
            this.Map(x => x.MFO_BAS_IRFE);
            this.Map(x => x.MFO_FXA_IRSA);
            this.Map(x => x.MFO_FXA_IRFE);
            this.Map(x => x.MFO_FXA_IR13);
            this.Map(x => x.MFO_TOT_PRO);
            this.Map(x => x.MFO_TOT_DES);
            this.Map(x => x.MFO_TOT_LIQ);
            this.Map(x => x.MFO_SDO_BCH);
            this.Map(x => x.MFO_ALIQ_INSA);
            this.Map(x => x.MFO_ALIQ_IN13);
            this.Map(x => x.MFO_NUM_FIL);
        }
    }
}
