/*
 * Keeps the logged-in user inside the encrypted forms-authentication ticket. SetCookie and
 * SetCookieAdmin join fields with '|' and write the cookie through GravarTicket, and Autenticar
 * decrypts it at the start of a request. Both paths end in DefinirUsuario, which stores the joined
 * text in HttpContext.Items and sets the principal with the first field as its role. The Get
 * methods and Login read only that entry, so they find a user only after one of those paths ran in
 * the same request.
 */
using System;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using Cyvafen.Dominio.Entidades;
using Cyvafen.WebApp.Models;

namespace Cyvafen.WebApp.MVC.Security
{
    /// <summary>
    /// Acesso do usuário logado, guardado no cookie de autenticação por formulário.
    /// Funcionário: papel|usuário|resumo da senha|matrícula|empresa|estabelecimento. Administrador: papel|usuário.
    /// </summary>
    public static class UserSecurity
    {
        private const string CookieNomeUsuario = "UserNameLogged";
        /// <summary>
        /// Key of the HttpContext.Items entry that holds the raw '|'-joined user data, for the
        /// current request only.
        /// </summary>
        private const string ChaveDados = "UserSecurity.Dados";

        public class LoginUsuario
        {
            public string Usuario { get; set; }
            public decimal Empresa { get; set; }
            public decimal Estabelecimento { get; set; }
            public decimal Matricula { get; set; }
        }

        /// <summary>
        /// The fields go in a fixed order: role, web user, password digest, code, company and
        /// establishment. Login reads positions 1, 3, 4 and 5, so changing the order breaks it.
        /// </summary>
        public static void SetCookie(Funcionario funcionario, string role)
        {
            GravarTicket(funcionario.FUN_USU_WEB, string.Join("|", role, funcionario.FUN_USU_WEB, ResumoSenha(funcionario),
                funcionario.FUN_COD_FUN, funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST));
        }

        /// <summary>Resumo da senha guardada, que o cookie leva no lugar dela: muda quando a senha muda.</summary>
        public static string ResumoSenha(Funcionario funcionario)
        {
            // A null stored password is passed as an empty string, together with a text built from
            // the user name.
            return Cyvafen.Repositorio.Infra.Security.ComputeHash(funcionario.FUN_SEN_WEB ?? string.Empty, "UserSecurity|" + funcionario.FUN_USU_WEB);
        }

        public static void SetCookieAdmin(AcessoAdminViewModel admin, AcessoAdminDALRIRIOViewModel adminDalririo, string role)
        {
            // When admin is null, adminDalririo must be non-null or this line throws. The ticket
            // then carries just two fields.
            var usuario = admin != null ? admin.Usuario : adminDalririo.Usuario;
            GravarTicket(usuario, string.Join("|", role, usuario));
        }

        public static void SetCookieUserNameLogged(string nome)
        {
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(CookieNomeUsuario, nome) { HttpOnly = true });
        }

        public static void SignOut()
        {
            FormsAuthentication.SignOut();
            // Removing the entry makes the Get methods and Login report nobody for the rest of
            // this request.
            HttpContext.Current.Items.Remove(ChaveDados);
            // An empty cookie that expired a day ago makes the browser drop the stored name.
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(CookieNomeUsuario, string.Empty) { Expires = DateTime.Now.AddDays(-1) });
            if (HttpContext.Current.Session != null)
                HttpContext.Current.Session.Abandon();
        }

        /// <summary>Dados do funcionário logado, ou vazio quando não há funcionário logado.</summary>
        public static string[] GetUserInfoLogged()
        {
            var dados = LerTicket();
            // Six parts mean an employee ticket and two parts mean an administrator ticket. Any
            // other count, including zero, gives an empty array.
            return dados.Length == 6 ? dados : new string[0];
        }

        /// <summary>Dados do administrador logado, ou vazio quando não há administrador logado.</summary>
        public static string[] GetUserAdminInfoLogged()
        {
            var dados = LerTicket();
            return dados.Length == 2 ? dados : new string[0];
        }

        public static LoginUsuario Login
        {
            get
            {
                var dados = GetUserInfoLogged();
                if (dados.Length == 0)
                    return null;

                // decimal.Parse uses the current culture, and a part that does not parse throws
                // FormatException.
                return new LoginUsuario
                {
                    Usuario = dados[1],
                    Matricula = decimal.Parse(dados[3]),
                    Empresa = decimal.Parse(dados[4]),
                    Estabelecimento = decimal.Parse(dados[5])
                };
            }
        }

        private static void GravarTicket(string nome, string dados)
        {
            // The ticket is version 1, issued now, expires after the configured forms timeout and
            // is not persistent. The joined fields travel as its user data.
            var ticket = new FormsAuthenticationTicket(1, nome ?? string.Empty, DateTime.Now, DateTime.Now.Add(FormsAuthentication.Timeout), false, dados);
            var cookie = new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)) { HttpOnly = true };
            HttpContext.Current.Response.Cookies.Add(cookie);
            // Setting the user here lets the login request itself see it, before the cookie comes
            // back on a later request.
            DefinirUsuario(HttpContext.Current, ticket);
        }

        /// <summary>
        /// Monta o usuário da requisição (com o papel guardado no cookie de autenticação); chamado no início de cada requisição.
        /// </summary>
        public static void Autenticar(HttpContext contexto)
        {
            var cookie = contexto.Request.Cookies[FormsAuthentication.FormsCookieName];
            // A missing cookie or an empty value leaves the request anonymous.
            if (string.IsNullOrEmpty(cookie?.Value))
                return;
            try
            {
                var ticket = FormsAuthentication.Decrypt(cookie.Value);
                // A null or expired ticket is ignored. A value that fails to decrypt lands in the
                // catch below, so both cases stay anonymous.
                if (ticket != null && !ticket.Expired)
                    DefinirUsuario(contexto, ticket);
            }
            catch (Exception)
            {
                // cookie inválido (por exemplo, de outra instalação): o usuário segue anônimo
            }
        }

        private static void DefinirUsuario(HttpContext contexto, FormsAuthenticationTicket ticket)
        {
            contexto.Items[ChaveDados] = ticket.UserData;
            // The only role is the first '|' field, matching the order both SetCookie methods
            // write.
            contexto.User = new GenericPrincipal(new GenericIdentity(ticket.Name, "Forms"), new[] { ticket.UserData.Split('|')[0] });
        }

        private static string[] LerTicket()
        {
            var dados = HttpContext.Current?.Items[ChaveDados] as string;
            // With no current context or no entry this returns an empty array, never null.
            return dados == null ? new string[0] : dados.Split('|');
        }
    }
}
