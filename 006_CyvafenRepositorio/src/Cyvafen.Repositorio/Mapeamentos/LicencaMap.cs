namespace Cyvafen.Repositorio.Mapeamentos
{
    using FluentNHibernate.Mapping;
    using Cyvafen.Dominio.Entidades;

    /// <summary>
    /// Classe responsável por fazer o mapeamento para o objeto Licenca
    /// </summary>
    public class LicencaMap : ClassMap<Licenca>
    {
        /// <summary>
        /// Construtor padrão da classe LicencaMap
        /// </summary>
        public LicencaMap()
        {
            this.Table("APO904");
            // The name is the key, so each variable is stored once. Length 255 drives the schema
            // and parameter size for both columns.
            this.Id(l => l.LIC_NOME_VAR).Length(255);
            this.Map(l => l.LIC_VAL_VAR).Length(255);
        }
    }
}
