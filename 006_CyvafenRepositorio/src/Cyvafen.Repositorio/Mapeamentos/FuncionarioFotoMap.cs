/*
 * Maps FuncionarioFoto, passing "FOL261" to BaseMap. It is keyed by FFN_COD_EMP, FFN_COD_EST and
 * FFN_COD_FUN, with FFN_LOC_FOTO as its only other mapped property.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class FuncionarioFotoMap : BaseMap<FuncionarioFoto>
    {
        public FuncionarioFotoMap() : base("FOL261")
        {
            CompositeId()
                .KeyProperty(x => x.FFN_COD_EMP)
                .KeyProperty(x => x.FFN_COD_EST)
                .KeyProperty(x => x.FFN_COD_FUN);

            Map(x => x.FFN_LOC_FOTO);
        }
    }
}
