/*
 * Maps UsuarioSituacao, passing APO017 to BaseMap, as key properties only, so each row is just one
 * pairing.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class UsuarioSituacaoMap : BaseMap<UsuarioSituacao>
    {
        public UsuarioSituacaoMap()
            : base("APO017")
        {
            CompositeId()
                .KeyProperty(x => x.USI_COD_SIT)
                .KeyProperty(x => x.USI_NOME_USU);
        }
    }
}
