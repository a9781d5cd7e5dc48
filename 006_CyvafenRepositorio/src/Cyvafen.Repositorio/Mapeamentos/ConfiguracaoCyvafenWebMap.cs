/*
 * Maps ConfiguracaoCyvafenWeb, passing "DALRIRIO801" to BaseMap, keyed by cfgId.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class ConfiguracaoCyvafenWebMap : BaseMap<ConfiguracaoCyvafenWeb>
    {

        public ConfiguracaoCyvafenWebMap() : base("DALRIRIO801")
        {
            Id(x => x.cfgId);
            // Both string properties are capped at length 100 in the mapping; the other properties
            // take defaults.
            Map(x => x.cfgUsuario).Length(100);
            Map(x => x.cfgSenha).Length(100);
            Map(x => x.cfgPrimeiroAcesso);
            Map(x => x.cfgDataHoraUltimoAcesso);
        }
    }
}
