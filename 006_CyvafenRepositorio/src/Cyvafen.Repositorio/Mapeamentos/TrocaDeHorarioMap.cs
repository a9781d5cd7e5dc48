/*
 * Maps TrocaDeHorario, passing APO208 to BaseMap, keyed by four properties ending in TRH_DT_INI.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class TrocaDeHorarioMap : BaseMap<TrocaDeHorario>
    {
        public TrocaDeHorarioMap()
            : base("APO208")
        {
            CompositeId()
                .KeyProperty(a => a.TRH_COD_EMP)
                .KeyProperty(a => a.TRH_COD_EST)
                .KeyProperty(a => a.TRH_COD_FUN)
                .KeyProperty(a => a.TRH_DT_INI);

            Map(x => x.TRH_DT_FIM);
            // As a decimal column, this would get scale 0 despite its HOR segment, because COD
            // comes second.
            Map(x => x.TRH_COD_HOR);
            Map(x => x.TRH_DES_MOT);
        }
    }
}
