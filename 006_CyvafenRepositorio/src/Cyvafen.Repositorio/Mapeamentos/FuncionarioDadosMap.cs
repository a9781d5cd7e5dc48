/*
 * Maps FuncionarioDados, passing "APO201" to BaseMap. It is keyed by the triple DFU_COD_EMP,
 * DFU_COD_EST and DFU_COD_FUN, with three plain properties besides the key.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class FuncionarioDadosMap : BaseMap<FuncionarioDados>
    {
        public FuncionarioDadosMap() : base("APO201")
        {
            CompositeId()
                .KeyProperty(x => x.DFU_COD_EMP)
                .KeyProperty(x => x.DFU_COD_EST)
                .KeyProperty(x => x.DFU_COD_FUN);

            Map(x => x.DFU_UTI_CVT_WEB);
            Map(x => x.DFU_UTI_APP);
            Map(x => x.DFU_PIN_FUN);

        }
    }
}
