using Cyvafen.Dominio.Entidades;


namespace Cyvafen.Repositorio.Mapeamentos
{
    /// <summary>
    /// Classe que representa a entidade ConfiguracaoEmpresaWgepMap.
    /// </summary>
    public class ConfiguracaoEmpresaWgepMap : BaseMap<ConfiguracaoEmpresaWgep>
    {
        public ConfiguracaoEmpresaWgepMap()
            : base("FOL101")
        {
            // Keyed by the company code alone, so each company holds a single CFG_PER_REF.
            Id(x => x.CFG_COD_EMP);
            Map(x => x.CFG_PER_REF);
        }
    }
}
