/*
 * Maps ControleDeAcesso by its cdaId key and five plain properties, using the parameterless
 * BaseMap constructor, so no name string is passed.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class ControleDeAcessoMap : BaseMap<ControleDeAcesso>
    {
        public ControleDeAcessoMap()
        {
            Id(x => x.cdaId);
            Map(x => x.cdaFuncionario);
            Map(x => x.cdaDataAcesso);
            Map(x => x.cdaHoraAcesso);
            Map(x => x.cdaIPAcesso);
            Map(x => x.cdaBrowserAcesso);
        }
    }
}
