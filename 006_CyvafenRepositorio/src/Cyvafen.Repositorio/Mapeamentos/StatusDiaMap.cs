/*
 * Maps StatusDia, passing APO218 to BaseMap, keyed by four properties that together identify a
 * row.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class StatusDiaMap : BaseMap<StatusDia>
    {
        public StatusDiaMap()
            : base("APO218")
        {
            CompositeId()
            .KeyProperty(a => a.STA_COD_EMP)
            .KeyProperty(a => a.STA_COD_EST)
            .KeyProperty(a => a.STA_COD_FUN)
            .KeyProperty(a => a.STA_DT_MTO);

            Map(x => x.STA_STATUS_DIA);
            Map(x => x.STA_COD_HOR);
            Map(x => x.STA_COD_ESC);
            Map(x => x.STA_DES_FER);
        }
    }
}
