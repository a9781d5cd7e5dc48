/*
 * Maps MovimentoCartaoFolha under the code FOL222. Six key properties together form its identity,
 * and only MCF_REF_EVE and MCF_VAL_EVE are stored besides them.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MovimentoCartaoFolhaMap : BaseMap<MovimentoCartaoFolha>
    {
        public MovimentoCartaoFolhaMap()
            : base("FOL222")
        {
            this.CompositeId()
               .KeyProperty(x => x.MCF_COD_EMP)
               .KeyProperty(x => x.MCF_COD_EST)
               .KeyProperty(x => x.MCF_COD_FUN)
               .KeyProperty(x => x.MCF_PER_MTO)
               .KeyProperty(x => x.MCF_TPO_MTO)
               .KeyProperty(x => x.MCF_COD_EVE);

            this.Map(x => x.MCF_REF_EVE);
            this.Map(x => x.MCF_VAL_EVE);
        }
    }
}
