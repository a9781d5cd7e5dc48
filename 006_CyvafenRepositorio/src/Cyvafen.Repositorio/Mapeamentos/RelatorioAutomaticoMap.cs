/*
 * Maps the RelatorioAutomatico entity for persistence: the constructor passes "APOCRE" to BaseMap,
 * declares a two-part composite key, then maps the remaining properties with default settings.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class RelatorioAutomaticoMap : BaseMap<RelatorioAutomatico>
    {
        public RelatorioAutomaticoMap()
            : base("APOCRE")
        {
            // CRL_COD_EMP and CRL_NOME_PRG together form the identity, so loading or updating a
            // row needs both values; changing this pair changes how rows are told apart.
            CompositeId()
                .KeyProperty(x => x.CRL_COD_EMP)
                .KeyProperty(x => x.CRL_NOME_PRG);

            // Any RelatorioAutomatico property left out of this list is neither read nor written
            // through this mapping, so a new field needs its own Map line.
            Map(x => x.CRL_SEM_DIA);
            Map(x => x.CRL_DT_INI);
            Map(x => x.CRL_HOR_INI);
            Map(x => x.CRL_SEM_SEG);
            Map(x => x.CRL_SEM_TER);
            Map(x => x.CRL_SEM_QUA);
            Map(x => x.CRL_SEM_QUI);
            Map(x => x.CRL_SEM_SEX);
            Map(x => x.CRL_SEM_SAB);
            Map(x => x.CRL_SEM_DOM);
            Map(x => x.CRL_HOR_PROG_1);
            Map(x => x.CRL_HOR_PROG_2);
            Map(x => x.CRL_REP_CADA);
            Map(x => x.CRL_DT_ULT_ENV);
            Map(x => x.CRL_HOR_ULT_ENV);
            Map(x => x.CRL_EMAIL);
            Map(x => x.CRL_EST);
            Map(x => x.CRL_DEP);
            Map(x => x.CRL_SET);
            Map(x => x.CRL_SEC);
            Map(x => x.CRL_FUN);
            Map(x => x.CRL_ESC);
            Map(x => x.CRL_SIN);
            Map(x => x.CRL_STATUS);
            Map(x => x.CRL_NIV_QUEBRA);
            Map(x => x.CRL_ENV_SUP);
            Map(x => x.CRL_TOT_FUN);
            Map(x => x.CRL_SOM_OCOR_NAO_CONF);
        }

    }
}
