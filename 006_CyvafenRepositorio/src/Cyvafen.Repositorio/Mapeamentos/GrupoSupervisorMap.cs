/*
 * Maps GrupoSupervisor, passing "APO013" to BaseMap. CompositeId with a single KeyProperty makes
 * GAB_COD_GAB the whole key, and GAB_DES_GAB is the only other property.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class GrupoSupervisorMap : BaseMap<GrupoSupervisor>
    {
        public GrupoSupervisorMap() : base("APO013")
        {
            CompositeId()
               .KeyProperty(a => a.GAB_COD_GAB);

            Map(x => x.GAB_DES_GAB);
        }
    }
}
