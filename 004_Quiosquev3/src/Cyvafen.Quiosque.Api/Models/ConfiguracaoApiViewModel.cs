/*
 * Request and response shapes for the admin setup of the API. They carry database connection
 * fields, admin login and password change, password recovery, and SMTP settings, each with the
 * admin credentials where needed.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Cyvafen.Quiosque.Api.Models
{
    // View Model para a criação da configuração do app
    public class ConfiguracaoApiVM
    {
        public string TipoBancoDados { get; set; }
        public string BaseDados { get; set; }
        public string Endereco { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public int Porta { get; set; }
        public string Odbc { get; set; }
        public string LocalInstalacao { get; set; }
        /// <summary>
        /// Admin credentials sent along with the database settings.
        /// </summary>
        public AutenticacaoConfiguracaoApiVM Autenticacao { get; set; }
    }
    /// <summary>
    /// Admin login data, stamped with the access time when it is built.
    /// </summary>
    public class AutenticacaoConfiguracaoApiVM
    {
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public DateTime DataHoraAcesso { get; set; }
        public AutenticacaoConfiguracaoApiVM()
        {
            // The stamp is in UTC. A deserialized value for DataHoraAcesso replaces it, because
            // the setter runs after the constructor.
            DataHoraAcesso = DateTime.Now.ToUniversalTime();
        }
        public AutenticacaoConfiguracaoApiVM(string usuario) : this()
        {
            Usuario = usuario;
        }
    }

    /// <summary>
    /// Current, new and confirmation passwords, with an update time in UTC taken when the object is
    /// built.
    /// </summary>
    public class AlterarSenhaConfiguracaoApiVM
    {
        public string SenhaAtual { get; set; }
        public string SenhaNova { get; set; }
        public string ConfirmarSenha { get; set; }
        public DateTime DataHoraAtualizacao { get; set; }
        public AlterarSenhaConfiguracaoApiVM()
        {
            DataHoraAtualizacao = DateTime.Now.ToUniversalTime();
        }
    }

    /// <summary>
    /// Admin user name for password recovery.
    /// </summary>
    public class RecuperarSenhaConfiguracaoApiVM
    {
        public string Usuario { get; set; }
    }

    public class ConfiguracaoEmailVM
    {
        public string Smtp { get; set; }
        public int Porta { get; set; }
        public string Email { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public bool Ssl { get; set; }
        /// <summary>
        /// Admin credentials required alongside the SMTP settings.
        /// </summary>
        public AutenticacaoConfiguracaoApiVM Autenticacao { get; set; }
    }
}
