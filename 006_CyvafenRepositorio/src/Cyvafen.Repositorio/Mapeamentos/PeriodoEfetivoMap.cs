/*
 * Maps PeriodoEfetivo under the code FOL191. EFE_COD_EMP and EFE_PER_EFE together identify a row,
 * and EFE_SIT_EFE is its only other column.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class PeriodoEfetivoMap : BaseMap<PeriodoEfetivo>
    {
        public PeriodoEfetivoMap()
            : base("FOL191")
        {
            this.CompositeId()
                .KeyProperty(s => s.EFE_COD_EMP)
                .KeyProperty(s => s.EFE_PER_EFE);

            this.Map(s => s.EFE_SIT_EFE);
        }
    }
}
