/*
 * Maps TrocaDeEscala, passing APO207 to BaseMap, keyed by four properties ending in TRE_DT_INI.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class TrocaDeEscalaMap : BaseMap<TrocaDeEscala>
    {
        public TrocaDeEscalaMap()
            : base("APO207")
        {
            CompositeId()
                .KeyProperty(a => a.TRE_COD_EMP)
                .KeyProperty(a => a.TRE_COD_EST)
                .KeyProperty(a => a.TRE_COD_FUN)
                .KeyProperty(a => a.TRE_DT_INI);

            // As a decimal column, TRE_DT_FIM would get scale 0 because DT is its second segment.
            Map(x => x.TRE_DT_FIM);
            Map(x => x.TRE_COD_ESC);
            Map(x => x.TRE_DES_MOT);
        }
    }
}
