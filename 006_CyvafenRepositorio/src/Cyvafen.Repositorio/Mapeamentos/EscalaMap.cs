/*
 * Maps Escala, passing "FOL104" to BaseMap, keyed by ESC_COD_EMP and ESC_COD_ESC together, with
 * fifteen plain properties.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Classe que  representa a entidade EscalaMap.
    /// </summary>
    public class EscalaMap : BaseMap<Escala>
    { 
        public EscalaMap()
            : base("FOL104")
        {
            // Because the key has two parts, the same ESC_COD_ESC under different ESC_COD_EMP
            // values gives separate entities, and the entity's Equals and GetHashCode must compare
            // both parts.
            CompositeId()
                .KeyProperty(a => a.ESC_COD_EMP)
                .KeyProperty(b => b.ESC_COD_ESC);
 
            // The remaining properties carry no length or type settings, so their columns follow
            // default naming and types.
            Map(x => x.ESC_DES_ESC);
            Map(x => x.ESC_HOR_MES);
            Map(x => x.ESC_HOR_REP);
            Map(x => x.ESC_HOR_NOT);
            Map(x => x.ESC_HOR_SEM);
            Map(x => x.ESC_HOR_DSR);
            Map(x => x.ESC_HOR_DIA);
            Map(x => x.ESC_INT_FOL);
            Map(x => x.ESC_PER_FER_RED);
            Map(x => x.ESC_DES_REVEZ);
            Map(x => x.ESC_INSAL_INT);
            Map(x => x.ESC_TPO_ESC);
            Map(x => x.ESC_TPO_CLA);
            Map(x => x.ESC_MARC_FOLGA);
            Map(x => x.ESC_REVEZAMENTO);
        }
    }
}
