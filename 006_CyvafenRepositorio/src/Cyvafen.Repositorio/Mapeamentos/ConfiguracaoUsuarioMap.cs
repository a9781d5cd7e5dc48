/*
 * Maps ConfiguracaoUsuario, passing "DALRIRIO121" to BaseMap, with a four-part composite key and
 * one plain property.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class ConfiguracaoUsuarioMap : BaseMap<ConfiguracaoUsuario>
    {
        public ConfiguracaoUsuarioMap() : base("DALRIRIO121")
        {
            // All four values together identify a row, so changing any one of them addresses a
            // different entity.
            CompositeId()
                .KeyProperty(e => e.EPU_COD_EMPR)
                .KeyProperty(e => e.EPU_NOME_USU)
                .KeyProperty(e => e.EPU_NOME_PRG)
                .KeyProperty(e => e.EPU_SEQ_PRG);
            Map(e => e.EPU_DES_EPU);
        }
    }
}
