/*
 * Maps ControleVersao, passing "APO900" to BaseMap; the date VER_DT_VERSAO alone is the key, so
 * rows sharing a date share one identity.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class ControleVersaoMap : BaseMap<ControleVersao>
    {
        public ControleVersaoMap()
            : base("APO900")
        {
            Id(x => x.VER_DT_VERSAO);
            Map(x => x.VER_NUM_VERSAO);
        }
    }
}
