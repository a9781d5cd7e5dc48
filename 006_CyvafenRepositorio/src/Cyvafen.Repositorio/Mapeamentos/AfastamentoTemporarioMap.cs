/*
 * Maps AfastamentoTemporario onto the same FOL205 table as AfastamentoMap. It uses a four-column
 * key and leaves out AFA_TPO_AFA, AFA_PER_ABO, AFA_COD_CID and AFA_COD_AFA_ESO, so this entity
 * never reads or writes those columns.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class AfastamentoTemporarioMap : BaseMap<AfastamentoTemporario>
    {
        public AfastamentoTemporarioMap()
            : base("FOL205")
        {
            // With only four key columns, FOL205 rows that match on these values but differ in
            // AFA_TPO_AFA or AFA_PER_ABO share one identity under this entity.
            this.CompositeId()
                .KeyProperty(x => x.AFA_COD_EMP)
                .KeyProperty(x => x.AFA_COD_EST)
                .KeyProperty(x => x.AFA_COD_FUN)
                .KeyProperty(x => x.AFA_DT_AFA);

            this.Map(x => x.AFA_DT_RET);
            this.Map(x => x.AFA_COD_AFA);
            this.Map(x => x.AFA_MOT_FGTS);
            this.Map(x => x.AFA_DIA_FER_MES);
            this.Map(x => x.AFA_DIA_FER_PROX);
            this.Map(x => x.AFA_TPO_FER);
            this.Map(x => x.AFA_DES_FERIADO);
            this.Map(x => x.AFA_FLAG_ACID_DOENCA);
            this.Map(x => x.AFA_QTD_HOR_ABO);
            this.Map(x => x.AFA_COD_SIT);
            this.Map(x => x.AFA_DES_MOT_1);
            this.Map(x => x.AFA_DES_MOT_2);
            this.Map(x => x.AFA_ABO_EXT_INTEGRAL);
            this.Map(x => x.AFA_DES_MOT);
        }
    }
}
