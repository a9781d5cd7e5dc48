/*
 * Form model for registering a mark: user name, a required password, and latitude, longitude and
 * Gmt as unvalidated strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyvafen.WebApp.MVC.Models
{
    public class RegistarMarcacaoViewModel
    {
        [Display(Name = "Usuário")]
        public string Usuario { get; set; }

        [Required(ErrorMessage = "Senha obrigatória!")]
        [Display(Name = "Senha")]
        [DataType(DataType.Password)]
        public string Senha { get; set; }

        /// <summary>
        /// Latitude, Longitude and Gmt are bound as text, so parsing and range checks fall to
        /// whatever consumes them.
        /// </summary>
        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public string Gmt { get; set; }
    }
}
