/*
 * Maps Funcao, passing "FOL007" to BaseMap. It has a two-part key and a set of plain property
 * mappings.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class FuncaoMap : BaseMap<Funcao>
    {
        public FuncaoMap() : base("FOL007")
        {
            // The differing lambda parameter names have no effect. Both CBO_COD_CBO and
            // CBO_SEQ_CBO must be assigned before saving, since NHibernate does not generate
            // composite key values.
            CompositeId()
                .KeyProperty(a => a.CBO_COD_CBO)
                .KeyProperty(b => b.CBO_SEQ_CBO);


            Map(x => x.CBO_DES_CBO);
            // CBO_COD_CBO_2000 and CBO_SEQ_CBO_2000 are ordinary columns, not key parts, so
            // changing them updates the existing row.
            Map(x => x.CBO_COD_CBO_2000);
            Map(x => x.CBO_SEQ_CBO_2000);
        
            Map(x => x.CBO_DES_CRG);
            Map(x => x.CBO_RES_TEC_CRG);
            Map(x => x.CBO_COD_DEP);

            Map(x => x.CBO_COD_SET);
            Map(x => x.CBO_COD_SEC);

            Map(x => x.CBO_QTD_PTS);
        
            Map(x => x.CBO_DT_CRI);
            Map(x => x.CBO_DT_EXT);
           
            Map(x => x.CBO_SAL_MIN);
            Map(x => x.CBO_SAL_MAX);
            Map(x => x.CBO_TPO_LIB_SAL);
            
            Map(x => x.CBO_NUM_REV);
            Map(x => x.CBO_DES_REV);
            Map(x => x.CBO_DT_REV);
        }
    }
}
