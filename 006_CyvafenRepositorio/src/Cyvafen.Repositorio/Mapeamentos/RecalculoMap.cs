/*
 * Maps Recalculo under the code APO903, with recId as identifier. Most columns have an explicit
 * length: 10 for the module, the two codes and recData, and 100 for the last three.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class RecalculoMap : BaseMap<Recalculo>
    {
        public RecalculoMap()
            : base("APO903") 
        {
            this.Id(x => x.recId);
            this.Map(x => x.recModulo).Length(10);
            this.Map(x => x.recCodigoEmpresa).Length(10);
            this.Map(x => x.recCodigoEstabelecimento).Length(10);
            this.Map(x => x.recCodigoFuncionario); 
            this.Map(x => x.recData).Length(10);
            this.Map(x => x.recODBC).Length(100);
            this.Map(x => x.recUsuarioSenha).Length(100);
            this.Map(x => x.recStatus).Length(100);
        }
    }
}
