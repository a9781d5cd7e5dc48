/*
 * Maps MovimentoFolhaStatus under the code FOL244. Its readable property names differ from the
 * stored column names, so each key part and the Status value name their column explicitly.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MovimentoFolhaStatusMap : BaseMap<MovimentoFolhaStatus>
    {
        public MovimentoFolhaStatusMap()
            : base("FOL244")
        {
            this.CompositeId()
                .KeyProperty(m => m.EmpresaId, "MVC_COD_EMP")
                .KeyProperty(m => m.EstabelecimentoId, "MVC_COD_EST")
                .KeyProperty(m => m.FuncionarioId, "MVC_COD_FUN")
                .KeyProperty(m => m.PeriodoId, "MVC_PER_MTO")
                .KeyProperty(m => m.TipoMovimento, "MVC_TPO_MTO");
            
            this.Map(m => m.Status, "MVC_STS_MTO");
        }
    }
}
