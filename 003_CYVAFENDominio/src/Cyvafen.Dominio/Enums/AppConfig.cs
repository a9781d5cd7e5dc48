/*
 * Lists the application's settings identifiers, grouped into regions for database connection,
 * virtual collector, kiosk, company customization and app. Where a Description attribute is
 * present, it holds the settings key text, which can differ from the member name. Members carry
 * implicit int values counted from zero in declaration order, so inserting one mid-list renumbers
 * every later member.
 */
using System.ComponentModel;

namespace Cyvafen.Dominio.Enums
{
    /// <summary>
    /// Nestas parte do ENUM o atributo Description configura a chave das configurações do AppSettings.
    /// </summary>
    public enum AppConfig
    {
        #region Conexão BD
        [Description("NomeBD")]
        NomeBancoDados,

        [Description("HostAddress")]
        EnderecoBancoDados,

        [Description("UsuarioBD")]
        UsuarioBancoDados,

        [Description("SenhaBD")]
        SenhaBancoDados,

        [Description("PortaBD")]
        PortaBancoDados,

        [Description("StatusBD")]
        StatusBancoDados,

        [Description("TipoBD")]
        TipoBancoDados,

        [Description("UsuarioSenhaBD")]
        UsuarioSenhaBancoDados,

        [Description("LocalCyvafen")]
        LocalInstalacaoCyvafen,

        /// <summary>
        /// The key text DataSourceBD differs from the member name NomeOdbc, so searching by member
        /// name will not find this key.
        /// </summary>
        [Description("DataSourceBD")]
        NomeOdbc,

        /// <summary>
        /// These three members, like several further down, have no Description attribute, so no key
        /// text is attached to them here.
        /// </summary>
        BaseDadosTempoExpiracao,
        BaseDadosMonitorExpiracao,
        BaseDadosCaminhoBancoSQLite,
        #endregion

        #region Configurações Coletor Virtual
        [Description("LocalLog")]
        LocalLogColeta,

        [Description("GravarLog")]
        GravarLogColeta,

        [Description("Wgep")]
        UsaWgep,
        #endregion

        #region Configurações Quiosque

        [Description("AdminDataHoraConfiguracaoAlterada")]
        UltimaAlteracaoAdmin,

        [Description("HostAdmin")]
        HostAdmin,

        [Description("Admin")]
        UsuarioAdmin,

        SenhaAdmin,
        AdminBloqueado,
        AdminDataHoraDesbloqueio,

        [Description("Acesso")]
        PrimeiroAcesso,

        EmailSeguranca,
        AdminDataHoraBloqueado,
        AdminDataHoraAlteracaoCredencial,
        AdminAlterouSenha,

        Email,

        UsuarioEmail,

        /// <summary>
        /// The key for SenhaEmail is UsuarioSenha, not a name built from the member.
        /// </summary>
        [Description("UsuarioSenha")]
        SenhaEmail,

        PortaEmail,
        SMTP,
        Ssl,

        Versao,
        #endregion

        #region Configurações Personalizadas Empresa
        Personalizado,
        Titulo,
        Sigla,
        #endregion

        #region Configurações App
        MixPanelKey,

        CaminhoQuiosque,

        TempoColeta
        #endregion
    }
}
