/*
 * Maps GrupoSupervisorFuncionario, passing "APO213" to BaseMap. It has a four-part key and no
 * other properties, so each row holds nothing but its key, and any different combination is a
 * different row.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class GrupoSupervisorFuncionarioMap : BaseMap<GrupoSupervisorFuncionario>
    {
        public GrupoSupervisorFuncionarioMap() : base("APO213")
        {
            CompositeId()
                .KeyProperty(x => x.GSF_COD_EMP)
                .KeyProperty(x => x.GSF_COD_EST)
                .KeyProperty(x => x.GSF_COD_FUN)
                .KeyProperty(x => x.GSF_COD_GAB);
        }
    }
}
