/*
 * Holds the form models for the account screens: login with a choice of company and establishment,
 * profile display with password change, password change by registration, and password recovery by
 * e-mail. Validation comes from data annotations, and Compare attributes tie each confirmation
 * field to its new password.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.WebApp.MVC.Models
{
    public class LoginViewModel
    {
        /// <summary>
        /// Starts with an empty list, so a view can enumerate the companies without a null check.
        /// </summary>
        public LoginViewModel()
        {
            ListaEmpresas = new List<Empresa>();
        }

        /// <summary>
        /// Stores the given list reference as it is; passing null leaves ListaEmpresas null.
        /// </summary>
        public LoginViewModel(IList<Empresa> listaEmpresas)
        {
            ListaEmpresas = listaEmpresas;
        }

        [Required(ErrorMessage = "Usuário é obrigatório!")]
        [Display(Name = "Usuário")]
        public string Usuario { get; set; }

        [Required(ErrorMessage = "Senha é obrigatória!")]
        [DataType(DataType.Password)]
        [Display(Name = "Senha")]
        public string Senha { get; set; }

        /// <summary>
        /// Has no Required attribute. If the field is absent from the post, binding leaves it at 0.
        /// </summary>
        [Display(Name = "Empresa")]
        public decimal Empresa { get; set; }

        [Display(Name = "Estabelecimento")]
        public decimal Estabelecimento { get; set; }

        public IList<Empresa> ListaEmpresas { get; set; }
    }

    public class PerfilViewModel
    {
        /// <summary>
        /// The profile fields are plain strings, so any formatting of DataAdmissao happens before
        /// it is set.
        /// </summary>
        public string Nome { get; set; }
        public string Departamento { get; set; }
        public string Funcao { get; set; }
        public string DataAdmissao { get; set; }
        public string PIS { get; set; }
        public string EmailEmpresa { get; set; }

        [Required(ErrorMessage = "Senha antiga é obrigatória!")]
        [DataType(DataType.Password)]
        [Display(Name = "Senha antiga")]
        public string SenhaAntiga { get; set; }

        [Required(ErrorMessage = "Senha nova é obrigatória!")]
        [DataType(DataType.Password)]
        [Display(Name = "Senha nova")]
        public string SenhaNova { get; set; }

        /// <summary>
        /// Not Required, yet Compare still checks it: an empty confirmation against a non-empty
        /// SenhaNova fails as unequal.
        /// </summary>
        [DataType(DataType.Password)]
        [Compare("SenhaNova", ErrorMessage = "As senhas não conferem!")]
        [Display(Name = "Confirmar senha")]
        public string ConfirmarSenha { get; set; }
    }

    public class AlterarSenhaViewModel
    {
        /// <summary>
        /// Unlike in LoginViewModel, the registration, company and establishment are strings here,
        /// so any numeric conversion happens after binding.
        /// </summary>
        [Required(ErrorMessage = "Matrícula é obrigatória!")]
        [Display(Name = "Matrícula")]
        public string Matricula { get; set; }

        [Required(ErrorMessage = "Empresa é obrigatória!")]
        [Display(Name = "Empresa")]
        public string Empresa { get; set; }

        [Required(ErrorMessage = "Estabelecimento é obrigatório!")]
        [Display(Name = "Estabelecimento")]
        public string Estabelecimento { get; set; }

        [Required(ErrorMessage = "Senha é obrigatória!")]
        [DataType(DataType.Password)]
        [Display(Name = "Senha")]
        public string SenhaNova { get; set; }

        [DataType(DataType.Password)]
        [Compare("SenhaNova", ErrorMessage = "As senhas não conferem!")]
        [Display(Name = "Confirmar senha")]
        public string ConfirmarSenha { get; set; }

        /// <summary>
        /// Not initialised by this class, so it stays null until it is set.
        /// </summary>
        public IList<Empresa> ListaEmpresas { get; set; }
    }

    public class RecuperarSenhaViewModel
    {
        [Required(ErrorMessage = "E-mail é obrigatório!")]
        [Display(Name = "E-mail")]
        public string Email { get; set; }
    }
}
