/*
 * Maps Situacao, passing APO002 to BaseMap, with a single composite key property, SIT_COD_SIT, and
 * the remaining properties mapped directly.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class SituacaoMap : BaseMap<Situacao>
    {
        public SituacaoMap()
            : base("APO002")
        {
            CompositeId().KeyProperty(a => a.SIT_COD_SIT);
            Map(x => x.SIT_DES_SIT);
            Map(x => x.SIT_COD_FOL);
            Map(x => x.SIT_DESC_DSR);
            Map(x => x.SIT_GER_HOR);
            // Mapped as a decimal column named SIT_AFA_FOL, this would get scale 0, since none of
            // its segments is in the fractional list.
            Map(x => x.SIT_AFA_FOL);
            Map(x => x.SIT_BAT_AFA);
            Map(x => x.SIT_TPO_SIT);
            Map(x => x.SIT_ABRE_QUA);
            Map(x => x.SIT_EMI_OCOR);
            // Mapped as a decimal column named SIT_TOT_PTO, this would get scale 2 from its TOT
            // segment, while SIT_QTD_LIM would get 0.
            Map(x => x.SIT_TOT_PTO);
            Map(x => x.SIT_BCO_HOR);
            Map(x => x.SIT_TPO_COMP);
            Map(x => x.SIT_PER_EXT);
            Map(x => x.SIT_COD_SIT_NOT);
            Map(x => x.SIT_PER_DESC_DSR);
            Map(x => x.SIT_TPO_LIM_DSR);
            Map(x => x.SIT_QTD_LIM);
            Map(x => x.SIT_SEQ_PTO);
            Map(x => x.SIT_ACU_SCRIPT);
            Map(x => x.SIT_DESCONSIDERA_AFA_FOLHA);
            Map(x => x.SIT_COD_PRIORI);
            Map(x => x.SIT_PER_EXT_ACJEF);
        }
    }
}
