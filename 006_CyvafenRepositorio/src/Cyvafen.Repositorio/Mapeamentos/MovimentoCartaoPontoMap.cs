/*
 * Maps MovimentoCartaoPonto under the code APO015, with seven columns besides the key.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MovimentoCartaoPontoMap : BaseMap<MovimentoCartaoPonto>
    {
        public MovimentoCartaoPontoMap()
            : base("APO015")
        {
            // The key has only one property, MCP_COD_CPO, yet it is still declared as a composite
            // id. NHibernate therefore treats the entity itself as its key object.
            this.CompositeId()
               .KeyProperty(a => a.MCP_COD_CPO);


            this.Map(x => x.MCP_APE_CPO);
            this.Map(x => x.MCP_DES_CPO);
            this.Map(x => x.MCP_COD_SIT_1);
            this.Map(x => x.MCP_COD_SIT_2);
            this.Map(x => x.MCP_COD_SIT_3);
            this.Map(x => x.MCP_COD_SIT_4);
            this.Map(x => x.MCP_COD_SIT_5);           
        }
    }
}
