/*
 * Maps Empresa, passing "EMP001" to BaseMap, with the single key CGE_COD_EMPR and ten plain
 * properties.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Classe que  representa a entidade EmpresaMap.
    /// </summary>
    public class EmpresaMap : BaseMap<Empresa>
    {
        public EmpresaMap() : base("EMP001")
        {
            
            // Unlike the one-part CompositeId maps, this uses Id, so the entity needs no Equals or
            // GetHashCode override for its key.
            Id(a => a.CGE_COD_EMPR);

            Map(x => x.CGE_NOME);
            Map(x => x.CGE_END);
            Map(x => x.CGE_CID);
            Map(x => x.CGE_BAI);
            Map(x => x.CGE_CEP);
            Map(x => x.CGE_CCEP);
            Map(x => x.CGE_EST);
            Map(x => x.CGE_NUM_INSCR);
            Map(x => x.CGE_NUM_END);
            Map(x => x.CGE_TIPO_INSCR);
        }
    }
}
