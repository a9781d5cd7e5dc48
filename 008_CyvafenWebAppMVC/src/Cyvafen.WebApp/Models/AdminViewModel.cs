/*
 * Form models for the admin screens: login, database, e-mail, integration, custom copy and
 * security e-mail. Validation comes only from data annotations, with Required on the fields each
 * form cannot leave empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyvafen.WebApp.Models
{
    public class AcessoAdminViewModel
    {
        [Required(ErrorMessage = "Usuário é obrigatório!")]
        [Display(Name = "Usuário")]
        public string Usuario { get; set; }

        [Required(ErrorMessage = "Senha é obrigatória!")]
        [DataType(DataType.Password)]
        public string Senha { get; set; }
    }

    /// <summary>
    /// Adds no member, so it inherits Usuario, Senha and their Required messages. SetCookieAdmin
    /// takes either model and uses whichever is non-null.
    /// </summary>
    public class AcessoAdminDALRIRIOViewModel : AcessoAdminViewModel
    {
    }

    public class ConfiguracaoBancoDeDadosViewModel
    {
        [Required] public string TipoBancoDeDados { get; set; }
        [Required] public string Endereco { get; set; }
        [Required] public string Porta { get; set; }
        [Required] public string NomeBaseDeDados { get; set; }
        [Required] public string Usuario { get; set; }
        /// <summary>
        /// DataType.Password makes the field render as a password input; Required still applies to
        /// it.
        /// </summary>
        [Required, DataType(DataType.Password)] public string Senha { get; set; }
    }

    public class EmailViewModel
    {
        [Required] public string SMTP { get; set; }
        [Required] public string Porta { get; set; }
        [Required] public string Email { get; set; }
        [Required] public string Usuario { get; set; }
        /// <summary>
        /// Unlike the other text fields here, the SMTP password is not Required, so the form
        /// validates with it left blank.
        /// </summary>
        [DataType(DataType.Password)] public string Senha { get; set; }
        public bool Ssl { get; set; }
    }

    public class ConfiguracaoIntegracaoViewModel
    {
        [Required] public string LocalCyvafen { get; set; }
        [Required] public string LocalLog { get; set; }
        public bool GravarLog { get; set; }
        public bool Wgep { get; set; }
    }

    public class CopiaPersonalizadaViewModel
    {
        [Required] public string PersonalizadoPara { get; set; }
        [Required] public string Titulo { get; set; }
        [Required] public string Sigla { get; set; }
    }

    public class EmailSegurancaViewModel
    {
        /// <summary>
        /// Email must be present and pass EmailAddress. MixPanelKey may stay empty.
        /// </summary>
        [Required, EmailAddress] public string Email { get; set; }
        public string MixPanelKey { get; set; }
    }
}
