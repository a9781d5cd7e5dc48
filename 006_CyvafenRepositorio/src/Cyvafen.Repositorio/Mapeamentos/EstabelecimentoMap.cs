/*
 * Maps the Estabelecimento entity for FluentNHibernate, handing "FOL102" to the BaseMap
 * constructor and declaring a two-part key followed by plain property mappings. FluentNHibernate
 * reads the map when the session factory is built, so a property left out here is neither loaded
 * nor saved.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class EstabelecimentoMap : BaseMap<Estabelecimento>
    {
        public EstabelecimentoMap() : base("FOL102")
        {
            // The key is EST_COD_EMP then EST_COD_EST. NHibernate does not generate composite key
            // values, so both must be set before saving, and loading by id needs an instance
            // carrying both. NHibernate also compares such keys through the entity's Equals and
            // GetHashCode.
            CompositeId()
                .KeyProperty(x => x.EST_COD_EMP)
                .KeyProperty(x => x.EST_COD_EST);

            // Each Map call below takes its column name from the property name unless a convention
            // says otherwise.
            Map(x => x.EST_COD_CGE);
            Map(x => x.EST_CAD_DEP);
            Map(x => x.EST_UTI_DEP);
            Map(x => x.EST_UTI_SET);
            Map(x => x.EST_UTI_SEC);
            Map(x => x.EST_NUM_PROP);
            Map(x => x.EST_NAT_RAIS);
            Map(x => x.EST_MUN_RAIS);
            Map(x => x.EST_ARD_SAL);
            Map(x => x.EST_PER_ADT);
            Map(x => x.EST_COD_SIN);
            Map(x => x.EST_DEC_CGED);
            Map(x => x.EST_DES_ATV);
            Map(x => x.EST_INI_ATV);
            Map(x => x.EST_FIM_ATV);
            Map(x => x.EST_MOT_FIM_ATV);
            Map(x => x.EST_ULT_ALT_CGC);
            Map(x => x.EST_CGC_ANT);
            Map(x => x.EST_ULT_ALT_END);
            Map(x => x.EST_REC_FGTS);
            Map(x => x.EST_CAT_FGTS);
            Map(x => x.EST_CTA_FGTS);
            Map(x => x.EST_BCO_FGTS);
            Map(x => x.EST_COD_FER);
            Map(x => x.EST_COD_GRPS);
            Map(x => x.EST_NOME_RESP);
            Map(x => x.EST_CPF_RESP);
            Map(x => x.EST_TPO_EMP);
            Map(x => x.EST_VAL_ARD_SAL);
            Map(x => x.EST_PER_FGTS);
            Map(x => x.EST_PER_SERV_PROP);
            Map(x => x.EST_PER_ADM_COZ);
            Map(x => x.EST_PER_REF_CONV);
            Map(x => x.EST_PER_REF_TRP);
            Map(x => x.EST_PER_CES_ALIM);
            Map(x => x.EST_PER_ALIM_CONV);
            Map(x => x.EST_PER_ISE_FILANT);
            Map(x => x.EST_UTI_CNPJ_MAT);
            Map(x => x.EST_PER_FGTS_TPO);
            Map(x => x.EST_VAL_CTR_SIND_ANUAL);
            Map(x => x.EST_VAL_CTR_ASSOC_ANUAL);
            Map(x => x.EST_COD_SIN_2);
            Map(x => x.EST_COD_FER_N);
            Map(x => x.EST_PART_PAT);
            Map(x => x.EST_COD_SIN_FUN);
            Map(x => x.EST_DIA_PAG_SAL);
            Map(x => x.EST_POSSUI_PLANO_SAUDE);
        }
    }
}
