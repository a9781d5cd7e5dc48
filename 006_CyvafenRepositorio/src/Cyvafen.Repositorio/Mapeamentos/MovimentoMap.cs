/*
 * Maps Movimento under the code APO205. A row is identified by five key properties together,
 * MTO_COD_SIT among them, and carries four more columns named after their properties.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MovimentoMap : BaseMap<Movimento>
    {
        public MovimentoMap()
            : base("APO205")
        {            
            this.CompositeId()
               .KeyProperty(a => a.MTO_COD_EMP)
               .KeyProperty(b => b.MTO_COD_EST)
               .KeyProperty(c => c.MTO_COD_FUN)
               .KeyProperty(c => c.MTO_DT_MTO)
               .KeyProperty(c => c.MTO_COD_SIT);
            

            this.Map(x => x.MTO_HOR_SIT);
            this.Map(x => x.MTO_MIN_SIT);
            this.Map(x => x.MTO_ORI_SIT);
            this.Map(x => x.MTO_COD_SIT_EXT_BCO);            
        }
    }
}
