/*
 * Maps ConfiguracaoEmpresa, passing "APO101" to BaseMap: one key part, then a long flat list of
 * properties, each mapped with defaults and none mapped as a relation to another entity. Entity
 * properties left out of this list are neither loaded nor saved.
 */
using Cyvafen.Dominio.Entidades;


namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Classe que  representa a entidade ConfiguracaoEmpresaMap.
    /// </summary>
    public class ConfiguracaoEmpresaMap : BaseMap<ConfiguracaoEmpresa>
    {
        public ConfiguracaoEmpresaMap()
            : base("APO101")
        {
           
            // This is a one-part composite key, as in CartaoPontoConfiguracaoLegendaMap, so
            // identity is CFG_COD_EMPR alone and each value matches at most one loaded instance
            // per session.
            CompositeId().KeyProperty(a => a.CFG_COD_EMPR);

            // No Map call sets a column name, length or type, so each property's column follows
            // default naming, and renaming a property without a matching column makes queries on
            // this entity fail.
            Map(x => x.CFG_DT_INI);
            Map(x => x.CFG_DT_FIM);
            Map(x => x.CFG_COD_REL);
            Map(x => x.CFG_PRG_APU);
            Map(x => x.CFG_SIT_TRAB);
            Map(x => x.CFG_SIT_REP);
            Map(x => x.CFG_SIT_FAL_TRAB);
            Map(x => x.CFG_SIT_FAL_REP);
            Map(x => x.CFG_BAT_IMP);
            Map(x => x.CFG_LIN_INI_CARTAO);
            Map(x => x.CFG_LIM_DES_DSR);
            Map(x => x.CFG_DSR_MENSAL);
            Map(x => x.CFG_HOR_CENT);
            Map(x => x.CFG_HOR_AFA);
            Map(x => x.CFG_SIT_DSR_FAL_MES);
            Map(x => x.CFG_SIT_DSR_FAL_ANT);
            Map(x => x.CFG_ADN_HEXT);
            Map(x => x.CFG_LEIT_MARC);
            Map(x => x.CFG_SIT_DSR_EXT);
            Map(x => x.CFG_EVE_DSR_ANT);
            Map(x => x.CFG_INT_FOL);
            Map(x => x.CFG_SIT_SOMA_BCH);
            Map(x => x.CFG_SIT_DIMI_BCH);
            Map(x => x.CFG_SIT_DSR_BCH);
            Map(x => x.CFG_NUM_DIG);
            Map(x => x.CFG_MAT_CRA);
            Map(x => x.CFG_DSR_ULT_SEM);
            Map(x => x.CFG_FUN_CAD);
            Map(x => x.CFG_HOR_FER);
            Map(x => x.CFG_FAL_NOR);
            Map(x => x.CFG_SIT_HOR_RED);
            Map(x => x.CFG_SIT_AD_NOT);
            Map(x => x.CFG_SIT_HOR_ATRASO);
            // Each line is independent, and their order does not change how the entity loads;
            // removing one only stops NHibernate reading and writing that property, without
            // raising an error.
            Map(x => x.CFG_VAGO);
            Map(x => x.CFG_INTERV_MARC);
            Map(x => x.CFG_NUM_SER);
            Map(x => x.CFG_SIT_SAI_INT);
            Map(x => x.CFG_SIT_SAI_ANT);
            Map(x => x.CFG_FUN_CTL_ACESSO);
            Map(x => x.CFG_NUM_VERSAO);
            Map(x => x.CFG_DT_INI_IMP);
            Map(x => x.CFG_DT_FIM_IMP);
            Map(x => x.CFG_SCRIPT_APU);
            Map(x => x.CFG_UTI_SCRIPT_APU);
            Map(x => x.CFG_SCRIPT_REF);
            Map(x => x.CFG_HOR_DIA_PTO);
            Map(x => x.CFG_SIT_DEM);
            Map(x => x.CFG_SIT_EXT_NAO_AUT);
            Map(x => x.CFG_GER_FOL_ADM);
            Map(x => x.CFG_GER_FOL_DEM);
            Map(x => x.CFG_EVE_BCH_DESC);
            Map(x => x.CFG_EVE_BCH_PAG);
            Map(x => x.CFG_INT_SDO_BCH);
            Map(x => x.CFG_HOR_INI_IMP);
            Map(x => x.CFG_HOR_FIM_IMP);
            Map(x => x.CFG_ALOCA_REF);
            Map(x => x.CFG_SIT_SER_MIL);
            Map(x => x.CFG_SIT_AUX_MAT);
            Map(x => x.CFG_SIT_AUX_DOE);
            Map(x => x.CFG_SIT_ACI_TRAB);
            Map(x => x.CFG_SIT_FER);
            Map(x => x.CFG_SIT_SEM_REM);
            Map(x => x.CFG_SIT_AUX_PAT);
            Map(x => x.CFG_DT_INI_SUP);
            Map(x => x.CFG_DT_FIM_SUP);
            Map(x => x.CFG_BLOQ_SUP);
            Map(x => x.CFG_DT_INI_QUIO);
            Map(x => x.CFG_DT_FIM_QUIO);
            Map(x => x.CFG_BLOQ_QUIO);
            Map(x => x.CFG_TPO_INT_SDO_BCH);
            Map(x => x.CFG_SOMAR_HOR_RED_BCO);
            Map(x => x.CFG_TPO_DESC_DSR);
            Map(x => x.CFG_DESC_DSR_FER);
            Map(x => x.CFG_DIA_DESC_DSR_FER);
            Map(x => x.CFG_SIT_FAL_REP_MES_ANT);
            // A new configuration property must be added here as well as on the entity, or it
            // keeps its in-memory default and is never persisted.
            Map(x => x.CFG_SIT_DISP_PTO);
        }
    }
}
