using System.ComponentModel.DataAnnotations;

namespace Cyvafen.Quiosque.Api.Models
{
    public class RecuperarSenhaViewModel
    {
        /// <summary>
        /// A null Email passes this check; only a non-null value must look like an address.
        /// </summary>
        [EmailAddress(ErrorMessage = "Informe um e-mail válido")]
        public string Email { get; set; }
    }
}
