/*
 * Maps CampoLog by its Id and three plain properties, using the parameterless BaseMap constructor,
 * so no name string is passed.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class CampoLogMap : BaseMap<CampoLog>
    {
        public CampoLogMap() : base()
        {
            Id(x => x.Id);
            Map(x => x.NomeCampo);
            Map(x => x.ValorAnterior);
            Map(x => x.NovoValor);
        }
    }
}
