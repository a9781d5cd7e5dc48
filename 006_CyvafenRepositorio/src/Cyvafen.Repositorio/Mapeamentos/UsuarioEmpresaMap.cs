/*
 * Maps UsuarioEmpresa, passing DALRIRIO302 to BaseMap, keyed by user name plus USE_COD_EMP.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class UsuarioEmpresaMap : BaseMap<UsuarioEmpresa>
    {
        public UsuarioEmpresaMap() : base("DALRIRIO302")
        {
            CompositeId()
                .KeyProperty(x => x.USE_NOME_USU)
                .KeyProperty(x => x.USE_COD_EMP);
            Map(x => x.USE_COD_EST);
        }
    }
}
