/*
 * Serves the administrative area through two separate sign-in paths. The first compares a user
 * name and password held in app configuration and grants the AdminCYVAFEN role. The second
 * authenticates through UsuarioCore, grants AdminDALRIRIO and then requires a generated token
 * before the personalization page. Config is the shared store: actions read values such as the
 * admin password or the personalization flag from it, and write database, e-mail, integration,
 * security and branding settings back to it. Most POST actions answer with JSON carrying a type of
 * "success" or "error" plus a message, while the sign-in and token actions redirect or re-render a
 * view.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.WebApp.Models;
using System.Web.Security;
using Cyvafen.Seguranca.Core;
using Cyvafen.WebApp.MVC.Security;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.WebApp.Controllers
{
    /// <summary>
    /// Actions split by role: AdminCYVAFEN covers database, e-mail, integration, password and
    /// security settings; AdminDALRIRIO covers the token step and personalization; Sair accepts
    /// either role.
    /// </summary>
    public class AdminController : Controller
    {
        /// <summary>
        /// Built with its repository as each controller instance is created, so every request works
        /// with fresh service objects; it is used for the connection test and for reading company
        /// data after token validation.
        /// </summary>
        protected readonly PersonalizacaoServico _personalizacaoServico = new PersonalizacaoServico(new PersonalizacaoRepositorio());
        /// <summary>
        /// Only SalvarIntegracao uses this, to decide whether UsaWgep may be stored as true.
        /// </summary>
        protected readonly ConfiguracaoEmpresaWgepServico _configuracaoWgepServico = new ConfiguracaoEmpresaWgepServico(new ConfiguracaoEmpresaWgepRepositorio());

        /// <summary>
        /// Renders the AdminCYVAFEN sign-in form; anonymous access is required because the caller
        /// has no role cookie yet.
        /// </summary>
        [AllowAnonymous]
        public ActionResult Acesso()
        {
            return View();
        }

        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult Acesso(AcessoAdminViewModel model)
        {
            // Any existing session is dropped before the new credentials are checked, so a failed
            // or invalid attempt also leaves the caller signed out.
            UserSecurity.SignOut();
            if (ModelState.IsValid)
            {
                // Both values come back in one dictionary keyed by AppConfig, and the two indexers
                // below assume both keys are present in it.
                Dictionary<AppConfig, string> confAcesso = Config.RetornaValorConfig(AppConfig.UsuarioAdmin, AppConfig.SenhaAdmin);

                string usuarioAdminCyvafenConfig = confAcesso[AppConfig.UsuarioAdmin];
                string senhaAdminCyvafenConfig = confAcesso[AppConfig.SenhaAdmin];

                // Only when both stored values are blank is a default pair assigned and written
                // back, so later sign-ins and AlterarSenha compare against stored values; if just
                // one is blank, nothing is written and the comparison uses what is stored.
                if (String.IsNullOrWhiteSpace(usuarioAdminCyvafenConfig) && String.IsNullOrWhiteSpace(senhaAdminCyvafenConfig))
                {
                    usuarioAdminCyvafenConfig = senhaAdminCyvafenConfig = "dalririo";
                    Config.SalvarValorConfig(new object[] { AppConfig.UsuarioAdmin, usuarioAdminCyvafenConfig },
                                             new object[] { AppConfig.SenhaAdmin, senhaAdminCyvafenConfig });
                }

                // Plain string equality, so user name and password must match exactly, including
                // case.
                if (model.Usuario == usuarioAdminCyvafenConfig && model.Senha == senhaAdminCyvafenConfig)
                {
                    // Issues the admin cookie with the AdminCYVAFEN role that the Authorize
                    // attributes on the settings actions check; the second argument is the slot
                    // the other sign-in fills with its own model.
                    UserSecurity.SetCookieAdmin(model, null, "AdminCYVAFEN");

                    string template = string.Empty;
                    // Taken before the templates are built so that either version of the e-mail
                    // embeds the same value.
                    string ipAcesso = RetornarIP();

                    // Created without a recipient, unlike DispararEmailTeste, so the destination
                    // is decided inside Email.
                    Email email = new Email();
                    // Only the exact value "1" selects the branded template; any other value,
                    // including empty, selects the standard one.
                    if (Config.RetornaValorConfig(AppConfig.Personalizado, "wpewebapp_personalizado") == "1")
                    {
                        // The IP and DateTime.Now are concatenated straight into the markup; the
                        // time string follows the server's current culture format.
                        template = "<html><head><meta content='text/html; charset=utf-8' http-equiv='Content-Type'><meta content='width=device-width, initial-scale=1.0' name='viewport'><title>Acesso a área administrativa | BELSADEX TELDEVIA</title><style type='text/css'>#outlook a {padding: 0;}body {width: 100% !important;-webkit-text-size-adjust: 100%;-ms-text-size-adjust: 100%;margin: 0;padding: 0;}.ExternalClass {width: 100%;}.ExternalClass, .ExternalClass p, .ExternalClass span, .ExternalClass font, .ExternalClass td, .ExternalClass div {line-height: 100%;}#backgroundTable {margin: 0;padding: 0;width: 100% !important;line-height: 100% !important;}img {outline: 0;text-decoration: none;border: 0;-ms-interpolation-mode: bicubic;}a img {border: 0;}.image_fix {display: block;}p {margin: 0 !important;}table td {border-collapse: collapse;}table {border-collapse: collapse;mso-table-lspace: 0;mso-table-rspace: 0;}table[class=full] {width: 100%;clear: both;}@media only screen and (max-width:640px) {a[href^='tel'], a[href^='sms'] {text-decoration: none;color: #fff;pointer-events: none;cursor: default;}.mobile_link a[href^='tel'], .mobile_link a[href^='sms'] {text-decoration: default;color: #fff !important;pointer-events: auto;cursor: default;}table[class=devicewidth] {width: 440px !important;text-align: center !important;}table[class=devicewidthinner] {width: 420px !important;text-align: center !important;}table[class='sthide'] {display: none !important;}img[class='bigimage'] {width: 420px !important;height: 219px !important;}img[class='col2img'] {width: 420px !important;height: 258px !important;}img[class='image-banner'] {width: 440px !important;height: 106px !important;}td[class='menu'] {text-align: center !important;padding: 0 0 10px !important;}td[class='logo'] {padding: 10px 0 5px !important;margin: 0 auto !important;}img[class='logo'] {padding: 0 !important;margin: 0 auto !important;}}@media only screen and (max-width:480px) {a[href^='tel'], a[href^='sms'] {text-decoration: none;color: #fff;pointer-events: none;cursor: default;}.mobile_link a[href^='tel'], .mobile_link a[href^='sms'] {text-decoration: default;color: #fff !important;pointer-events: auto;cursor: default;}table[class=devicewidth] {width: 280px !important;text-align: center !important;}table[class=devicewidthinner] {width: 260px !important;text-align: center !important;}table[class='sthide'] {display: none !important;}img[class='bigimage'] {width: 260px !important;height: 136px !important;}img[class='col2img'] {width: 260px !important;height: 160px !important;}img[class='image-banner'] {width: 280px !important;height: 68px !important;}}</style></head><body bgcolor='#F6F4F5' style='margin-top:20px;'><div class='block'></div><div class='block'><table width='100%' cellspacing='0' cellpadding='0' border='0' bgcolor='#f6f4f5'><tbody><tr><td><div class='innerbg'></div><table width='580' cellspacing='0' cellpadding='0' border='0' bgcolor='#196565' align='center' class='devicewidth'><tbody><tr><td><table width='280' cellspacing='0' cellpadding='0' border='0' bgcolor='#196565' align='left' class='devicewidth'><tbody><tr><td width='270' valign='middle' class='logo' style='padding:10px 0 10px 20px'><div class='imgpop'><div style='width:100px;opacity:0' class='uploader_wrap'><div class='upload_buttons'><div class='img_link'></div><div class='img_upload'></div><div style='visibility:visible' class='img_edit'></div></div></div><a href='#'><img width='100' border='0' class='logo' style='display:block;border:0;outline:0;text-decoration:none' alt='logo' src='https://stamplia.com/edit/12590_3sopo6fcx944wc88g40woo88wgo8skwg4gk8k48sk0w0g4cwsc_19656/img/bf694eb96ca24612b399202a16e8cc28.png'></a></div></td></tr></tbody></table><table width='280' cellspacing='0' cellpadding='0' border='0' bgcolor='#196565' align='right' class='devicewidth'><tbody><tr><td width='270' valign='middle' align='right' class='menu' style='font-family:Helvetica,Arial,sans-serif;font-size:14px;color:#fff;line-height:24px;padding:10px 0'><p><a href='#' style='text-decoration:none;color:#fff'></a></p></td><td width='20'></td></tr></tbody></table></td></tr></tbody></table></td></tr></tbody></table></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'><table width='100%' cellspacing='0' cellpadding='0' border='0' bgcolor='#f6f4f5'><tbody><tr><td><div class='innerbg'></div><table width='580' cellspacing='0' cellpadding='0' border='0' bgcolor='#ffffff' align='center' class='devicewidth'><tbody><tr><td width='100%' height='30'></td></tr><tr><td><table width='540' cellspacing='0' cellpadding='0' border='0' align='center' class='devicewidthinner'><tbody><tr><td style='font-family:Helvetica,arial,sans-serif;font-size:18px;color:#333;text-align:center;line-height:20px'><p align='center'>Acesso a área administrativa</p></td></tr><tr><td height='5'></td></tr><tr><td style='font-family:Helvetica,arial,sans-serif;font-size:14px;color:#95a5a6;text-align:center;line-height:30px'><p style='text-align:left'><span style='color:#808080'>Olá,</span></p><p style='text-align:left'><span style='color:#808080'>A área administrativa foi acessada.</span></p><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>Informações de acesso:</span></p><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>IP: <strong>" + ipAcesso + "</strong></span></p><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>Data e Hora: <strong>" + DateTime.Now.ToString() + "</strong></span></p></td></tr><tr><td width='100%' height='10'></td></tr><tr><td style='font-family:Helvetica,arial,sans-serif;font-size:14px;color:#95a5a6;text-align:center;line-height:30px'><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>Caso tenha sido você, desconsiderar o e-mail.</span></p></td></tr><tr><td width='100%' height='30'></td></tr></tbody></table></td></tr></tbody></table></td></tr></tbody></table></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'><table width='100%' cellspacing='0' cellpadding='0' border='0' bgcolor='#f6f4f5'><tbody><tr><td width='100%'><div class='innerbg'></div><table width='580' cellspacing='0' cellpadding='0' border='0' bgcolor='#f0f0f0' align='center' class='devicewidth'><tbody><tr><td width='100%' height='5'></td></tr><tr><td valign='middle' align='center' style='font-family:Helvetica,arial,sans-serif;font-size:10px;color:#999999'><p>Enviado por <strong>BELSADEX TELDEVIA</strong></p><p><span style='text-decoration:underline'><a href='http://partner.example'><span style='text-decoration:underline;color:#0db9ea'>partner.example</span></a></span></p></td></tr><tr><td width='100%' height='5'></td></tr></tbody></table></td></tr></tbody></table></div></body></html>";
                        // Nothing in Acesso catches an exception from sending, so a failure here
                        // escapes the action after the cookie has already been issued and skips
                        // the redirect.
                        email.Enviar("Acesso a área administrativa do BELSADEX", template);
                    }
                    else
                    {
                        // Same layout and the same two placeholders as the branded template,
                        // differing in colors, logo and footer.
                        template = "<html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8'><meta name='viewport' content='width=device-width, initial-scale=1.0'><title>Acesso a área administrativa | CYVAFEN - Ponto Eletrônico</title><style type='text/css'>#outlook a {padding: 0;}body {width: 100% !important;-webkit-text-size-adjust: 100%;-ms-text-size-adjust: 100%;margin: 0;padding: 0;}.ExternalClass {width: 100%;}.ExternalClass, .ExternalClass p, .ExternalClass span, .ExternalClass font, .ExternalClass td, .ExternalClass div {line-height: 100%;}#backgroundTable {margin: 0;padding: 0;width: 100% !important;line-height: 100% !important;}img {outline: 0;text-decoration: none;border: 0;-ms-interpolation-mode: bicubic;}a img {border: 0;}.image_fix {display: block;}p {margin: 0 0 !important;}table td {border-collapse: collapse;}table {border-collapse: collapse;mso-table-lspace: 0;mso-table-rspace: 0;}table[class=full] {width: 100%;clear: both;}@media only screen and (max-width:640px) {a[href^='tel'], a[href^='sms'] {text-decoration: none;color: #fff;pointer-events: none;cursor: default;}.mobile_link a[href^='tel'], .mobile_link a[href^='sms'] {text-decoration: default;color: #ffffff !important;pointer-events: auto;cursor: default;}table[class=devicewidth] {width: 440px !important;text-align: center !important;}table[class=devicewidthinner] {width: 420px !important;text-align: center !important;}table[class='sthide'] {display: none !important;}img[class='bigimage'] {width: 420px !important;height: 219px !important;}img[class='col2img'] {width: 420px !important;height: 258px !important;}img[class='image-banner'] {width: 440px !important;height: 106px !important;}td[class='menu'] {text-align: center !important;padding: 0 0 10px 0 !important;}td[class='logo'] {padding: 10px 0 5px 0 !important;margin: 0 auto !important;}img[class='logo'] {padding: 0 !important;margin: 0 auto !important;}}@media only screen and (max-width:480px) {a[href^='tel'], a[href^='sms'] {text-decoration: none;color: #fff;pointer-events: none;cursor: default;}.mobile_link a[href^='tel'], .mobile_link a[href^='sms'] {text-decoration: default;color: #ffffff !important;pointer-events: auto;cursor: default;}table[class=devicewidth] {width: 280px !important;text-align: center !important;}table[class=devicewidthinner] {width: 260px !important;text-align: center !important;}table[class='sthide'] {display: none !important;}img[class='bigimage'] {width: 260px !important;height: 136px !important;}img[class='col2img'] {width: 260px !important;height: 160px !important;}img[class='image-banner'] {width: 280px !important;height: 68px !important;}}</style></head><body bgcolor='#F1F4F9' style='margin-top:20px'><div class='block'></div><div class='block'><table width='100%' cellspacing='0' cellpadding='0' border='0' bgcolor='#f1f4f9'><tbody><tr><td><div class='innerbg'></div><table width='580' cellspacing='0' cellpadding='0' border='0' bgcolor='#2c3e50' align='center' class='devicewidth'><tbody><tr><td><table width='280' cellspacing='0' cellpadding='0' border='0' bgcolor='#2c3e50' align='left' class='devicewidth'><tbody><tr><td width='270' valign='middle' style='padding:10px 0 10px 20px' class='logo'><div class='imgpop'><div class='uploader_wrap' style='width:100px;margin-top:-1.5px;opacity:0'><div class='upload_buttons'><div class='img_link'></div><div class='img_upload'></div><div class='img_edit' style='visibility:visible'></div></div></div><a href='#'><img width='100' border='0' src='https://stamplia.com/edit/12590_3sopo6fcx944wc88g40woo88wgo8skwg4gk8k48sk0w0g4cwsc_19596/img/15ea4c4eaf204f3784ef5d38938f785f.png' alt='logo' style='display:block;border:0;outline:0;text-decoration:none' class='logo'></a></div></td></tr></tbody></table><table width='280' cellspacing='0' cellpadding='0' border='0' bgcolor='#2c3e50' align='right' class='devicewidth'><tbody><tr><td width='270' valign='middle' align='right' style='font-family:Helvetica,Arial,sans-serif;font-size:14px;color:#fff;line-height:24px;padding:10px 0' class='menu'><p></p></td><td width='20'></td></tr></tbody></table></td></tr></tbody></table></td></tr></tbody></table></div><div class='block'></div><div class='block'><table width='100%' cellspacing='0' cellpadding='0' border='0' bgcolor='#f1f4f9'><tbody><tr><td><div class='innerbg'></div><table width='580' cellspacing='0' cellpadding='0' border='0' bgcolor='#ffffff' align='center' class='devicewidth'><tbody><tr><td width='100%' height='30'></td></tr><tr><td><table width='540' cellspacing='0' cellpadding='0' border='0' align='center' class='devicewidthinner'><tbody><tr><td style='font-family:Helvetica,arial,sans-serif;font-size:18px;color:#333;text-align:center;line-height:20px'><p align='center'>Acesso a área administrativa</p></td></tr><tr><td height='5'></td></tr><tr><td style='font-family:Helvetica,arial,sans-serif;font-size:14px;color:#95a5a6;text-align:center;line-height:30px'><p style='text-align:left'><span style='color:#808080'>Olá,</span></p><p style='text-align:left'><span style='color:#808080'>A área administrativa foi acessada.</span></p><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>Informações de acesso:</span></p><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>IP: <strong>" + ipAcesso + "</strong></span></p><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>Data e Hora: <strong>" + DateTime.Now.ToString() + "</strong></span></p></td></tr><tr><td width='100%' height='10'></td></tr><tr><td style='font-family:Helvetica,arial,sans-serif;font-size:14px;color:#95a5a6;text-align:center;line-height:30px'><p style='text-align:left'></p><p style='text-align:left'><span style='color:#808080'>Caso tenha sido você, desconsiderar o e-mail.</span></p></td></tr><tr><td width='100%' height='30'></td></tr></tbody></table></td></tr></tbody></table></td></tr></tbody></table></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'></div><div class='block'></div><table width='100%' cellspacing='0' cellpadding='0' border='0' bgcolor='#f1f4f9'><tbody><tr><td width='100%'><div class='innerbg'></div><table width='580' cellspacing='0' cellpadding='0' border='0' bgcolor='#f2f2f2' align='center' class='devicewidth'><tbody><tr><td width='100%' height='5'></td></tr><tr><td valign='middle' align='center' style='font-family:Helvetica,arial,sans-serif;font-size:10px;color:#999999'><p>Enviado por <strong>CYVAFEN - Ponto Eletrônico</strong></p><p><a href='http://vendor.example/home'><span style='text-decoration:underline'><strong>&#65279;DALRIRIO Sistemas</strong></span></a></p></td></tr><tr><td width='100%' height='5'></td></tr></tbody></table></td></tr></tbody></table></body></html>";
                        email.Enviar("Acesso a área administrativa do CYVAFEN", template);
                    }

                    // The redirect is reached only after the notification e-mail has been sent.
                    return RedirectToAction("BancoDeDados");
                }

                // The empty key attaches the error to the model as a whole, so it shows in a
                // validation summary rather than beside a field.
                ModelState.AddModelError("", "Usuário e/ou senha inválidos!");
                return View();
            }

            // Reached when binding or validation failed; the view shows the binder's field errors.
            return View();
        }

        /// <summary>
        /// Configurações do banco de dados, do e-mail e da integração
        /// </summary>
        [Authorize(Roles = "AdminCYVAFEN")]
        public ActionResult BancoDeDados()
        {
            // Host page for the forms whose posts go to the database, e-mail and integration save
            // actions further down.
            return View();
        }

        /// <summary>
        /// Reads through HttpContext.Current rather than the controller's Request, so it needs a
        /// live ASP.NET request. The forwarded header wins when present and is returned whole,
        /// which can be several comma-separated addresses if the request went through more than one
        /// proxy.
        /// </summary>
        protected string RetornarIP()
        {
            string ip = string.Empty;
            HttpContext context = System.Web.HttpContext.Current;
            if (context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
            {
                ip = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
            }
            else if (context.Request.UserHostAddress.Length != 0)
            {
                // Falls back to the address of the direct peer of the connection.
                ip = context.Request.UserHostAddress;
            }

            // Returns an empty string when neither source has a value.
            return ip;
        }

        [Authorize(Roles = "AdminCYVAFEN")]
        public ActionResult AlterarSenha()
        {
            // Renders the password change form for a signed-in AdminCYVAFEN user.
            return View();
        }

        [HttpPost]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult AlterarSenha(string senhaAtual, string senhaNova, string confirmarSenhaNova)
        {
            // A new password is considered only when the current one equals the stored SenhaAdmin;
            // a wrong current password falls straight through to the generic mismatch message at
            // the end.
            if (senhaAtual == Config.RetornaValorConfig(AppConfig.SenhaAdmin, "wpewebapp"))
            {
                // CompareTo returns 0 for equal strings, so reusing the current password is
                // rejected before the confirmation is checked.
                if (senhaAtual.CompareTo(senhaNova) == 0)
                {
                    return Json(new { type = "error", message = "A senha nova não pode ser igual a senha atual! Por favor, informe outra senha." });
                }

                // When confirmation and new password differ, control also falls through to the
                // final error message.
                if (confirmarSenhaNova.CompareTo(senhaNova) == 0)
                {
                    // Writes the new password together with AdminAlterouSenha set to true in one
                    // call; VerificarAcesso reads that flag back as acesso = 1.
                    Config.SalvarValorConfig(new[] { new object[] { AppConfig.SenhaAdmin, senhaNova }, new object[] { AppConfig.AdminAlterouSenha, true } });
                    return Json(new { type = "success", message = "Senha alterada com sucesso!" });
                }
            }

            // Shared by a wrong current password and a mismatched confirmation, so the client
            // cannot tell the two apart.
            return Json(new { type = "error", message = "As senhas não conferem!" });
        }

        [HttpPost]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult VerificarAcesso()
        {
            try
            {
                // Reports acesso = 1 only when the stored flag reads "1"; a missing or other value
                // gives 0, and a read failure gives type error with acesso 0, so the client always
                // receives an acesso field.
                if (Config.RetornaValorConfig(AppConfig.AdminAlterouSenha, "wpewebapp") == "1")
                {
                    return Json(new { type = "success", acesso = 1 });
                }
                else
                {
                    return Json(new { type = "success", acesso = 0 });
                }
            }
            catch
            {
                return Json(new { type = "error", acesso = 0 });
            }
        }

        /// <summary>
        /// Renders the form for the second sign-in path, which leads on to the token step.
        /// </summary>
        [AllowAnonymous]
        public ActionResult AcessoAdminDALRIRIO()
        {
            return View();
        }

        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult AcessoAdminDALRIRIO(AcessoAdminDALRIRIOViewModel model)
        {
            try
            {
                // Sign-out happens only after UsuarioCore accepts the credentials, so unlike
                // Acesso a failed attempt leaves any current session untouched.
                if (UsuarioCore.AutenticarUsuario(model.Usuario, model.Senha))
                {
                    UserSecurity.SignOut();
                    // This model goes into the second slot; ValidarToken later reads the second
                    // element of the logged admin info from this cookie and treats it as an
                    // e-mail.
                    UserSecurity.SetCookieAdmin(null, model, "AdminDALRIRIO");

                    // The token is generated after the cookie is set; TwoFactor requires the
                    // AdminDALRIRIO role, so the cookie must exist before this redirect lands.
                    TokenCore.GerarToken();
                    return RedirectToAction("TwoFactor");
                }
                else
                {
                    ModelState.AddModelError("", "Usuário e/ou senha inválidos!");
                }
            }
            catch (Exception ex)
            {
                // Any exception from authentication or token generation is shown to the user as a
                // model-level error, and the form is re-rendered.
                ModelState.AddModelError("", ex.Message);
            }

            return View();
        }

        [Authorize(Roles = "AdminDALRIRIO")]
        public ActionResult TwoFactor()
        {
            return View();
        }

        [HttpPost]
        [Authorize(Roles = "AdminDALRIRIO")]
        [ValidateAntiForgeryToken]
        public ActionResult ValidarToken(string token)
        {
            try
            {
                // On a valid token the token's status is updated with the user Id, looked up by
                // e-mail, plus the company name and serial number read from personalization.
                if (TokenCore.ValidarToken(token))
                {
                    string[] adminInfo = UserSecurity.GetUserAdminInfoLogged();
                    Personalizacao personalizacao = _personalizacaoServico.RetornarPersonalizacao();
                    // Needs the database for both the user lookup and the personalization read; a
                    // failure of either lands in the catch below with the database hint.
                    TokenCore.AlterarStatusToken(token, UsuarioCore.RetornarUsuarioPorEmail(adminInfo[1].ToString()).Id, personalizacao.PER_NOME_EMP, personalizacao.PER_NUM_SER);

                    return RedirectToAction("Personalizacao");
                }
                else
                {
                    // A rejected token ends the session, so the user must sign in again, which
                    // generates a new token.
                    UserSecurity.SignOut();
                    return RedirectToAction("AcessoAdminDALRIRIO");
                }
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("", "Verifique as configurações de banco de dados! Detalhes: " + ex.Message);
                // The view is named explicitly because this action's name differs from the view
                // that renders the token form.
                return View("TwoFactor");
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult SalvarConfiguracaoBancoDeDados(ConfiguracaoBancoDeDadosViewModel model)
        {
            try
            {
                // Validation failure returns the generic required-fields message without touching
                // configuration.
                if (ModelState.IsValid)
                {
                    // Seven settings are written in one call, and StatusBancoDados is set to true
                    // on every save; TesteConexaoBancoDeDados later clears it after a successful
                    // test.
                    Config.SalvarValorConfig(new object[][]{ new object[] { AppConfig.EnderecoBancoDados, model.Endereco }
                                                            , new object[] { AppConfig.TipoBancoDados, model.TipoBancoDeDados }
                                                            , new object[] { AppConfig.UsuarioBancoDados, model.Usuario }
                                                            , new object[] { AppConfig.SenhaBancoDados, model.Senha }
                                                            , new object[] { AppConfig.PortaBancoDados, model.Porta }
                                                            , new object[] { AppConfig.NomeBancoDados, model.NomeBaseDeDados }
                                                            , new object[] { AppConfig.StatusBancoDados, true }}
                        );

                    return Json(new { type = "success", message = "Configuração salva com sucesso!" });
                }

                return Json(new { type = "error", message = "Todos os campos são obrigatórios!" });
            }
            catch (Exception ex)
            {
                return Json(new { type = "error", message = string.Format("Ocorreu um erro durante o cadastro das configurações do banco de dados! Motivo: {0}", ex.Message) });
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult TesteConexaoBancoDeDados(ConfiguracaoBancoDeDadosViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    // The model is only validated here and is not passed on; the service reads
                    // whatever settings it uses itself, so values must have been saved first for a
                    // test of new settings.
                    string retonoTestarConexao = _personalizacaoServico.TesteConexao();

                    // TesteConexao has three outcomes: "success", "error", or any other string,
                    // which is passed to the client as the message.
                    if (retonoTestarConexao == "success")
                    {
                        // Clears the flag set by SalvarConfiguracaoBancoDeDados only when it
                        // currently reads "1"; otherwise nothing is written.
                        if (Config.RetornaValorConfig(AppConfig.StatusBancoDados, "wpewebapp") == "1")
                            Config.SalvarValorConfig(AppConfig.StatusBancoDados, false, "wpewebapp");

                        return Json(new { type = "success", message = "Conexão estabelecida com sucesso!" });
                    }
                    else if (retonoTestarConexao == "error")
                    {
                        return Json(new { type = "error", message = "Não foi possível estabelecer comunicação com o banco de dados! Verifique as configurações e tente novamente." });
                    }
                    else
                    {
                        return Json(new { type = "error", message = retonoTestarConexao });
                    }
                }

                return Json(new { type = "error", message = "Todos os campos são obrigatórios!" });
            }
            catch (Exception ex)
            {
                return Json(new { type = "error", message = string.Format("Ocorreu um erro durante o teste de conexão com o banco de dados! Motivo: {0}", ex.Message) });
            }
        }

        [Authorize(Roles = "AdminDALRIRIO")]
        public ActionResult Personalizacao()
        {
            // Reached only through the AdminDALRIRIO role, which ValidarToken redirects to after a
            // valid token.
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "AdminDALRIRIO")]
        public JsonResult SalvarPersonalizacaoQuiosque(CopiaPersonalizadaViewModel model)
        {
            try
            {
                // Validation failure returns a fill-all-fields message without saving anything.
                if (ModelState.IsValid)
                {
                    // Contains is case-sensitive, and any value holding that substring resets the
                    // three settings to fixed defaults, ignoring the title and acronym typed in
                    // the model.
                    if (model.PersonalizadoPara.Contains("DALRIRIO"))
                    {
                        // Each entry carries a third element naming the config key, matching the
                        // key strings used when these values are read elsewhere.
                        Config.SalvarValorConfig(new[] { new object[] { AppConfig.Personalizado, false, "wpewebapp_personalizado" },
                                                     new object[] { AppConfig.Titulo, "CYVAFEN - Ponto Eletrônico", "wpewebapp_titulo"},
                                                     new object[] { AppConfig.Sigla, "CYVAFEN", "wpewebapp_sigla"}});
                    }
                    else
                    {
                        // Stores the customer value itself in Personalizado; Acesso selects the
                        // branded e-mail only when this setting reads "1".
                        Config.SalvarValorConfig(new[] { new object[] { AppConfig.Personalizado, model.PersonalizadoPara, "wpewebapp_personalizado" },
                                                     new object[] { AppConfig.Titulo, model.Titulo, "wpewebapp_titulo"},
                                                     new object[] { AppConfig.Sigla, model.Sigla, "wpewebapp_sigla"}});
                    }
                    return Json(new { type = "success", message = "Configuração salva com sucesso!" });
                }

                return Json(new { type = "error", message = "Preencha todos os campos!" });
            }
            catch (Exception ex)
            {
                // Exception messages are appended to the error text returned to the client.
                return Json(new { type = "error", message = "Ocorreu um erro durante a transação! Motivo: " + ex.Message });
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult SalvarConfiguracaoEmail(EmailViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    // Six e-mail settings, including the Ssl flag, are written in a single call;
                    // Email presumably reads them, but no read of them is shown here.
                    Config.SalvarValorConfig(new object[][] { new object[] {AppConfig.SMTP, model.SMTP}
                                                            , new object[] {AppConfig.PortaEmail, model.Porta}
                                                            , new object[] {AppConfig.UsuarioEmail, model.Usuario}
                                                            , new object[] {AppConfig.SenhaEmail, model.Senha}
                                                            , new object[] {AppConfig.Email, model.Email}
                                                            , new object[] {AppConfig.Ssl, model.Ssl}});

                    return Json(new { type = "success", message = "Configuração salva com sucesso!" });
                }

                return Json(new { type = "error", message = "Todos os campos são obrigatórios!" });
            }
            catch (Exception ex)
            {
                return Json(new { type = "error", message = string.Format("Ocorreu um erro durante o cadastro das configurações do e-mail! Motivo: {0}", ex.Message) });
            }
        }

        [HttpPost]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult DispararEmailTeste(string destinatario)
        {
            try
            {
                // The address from the request is passed to Email instead of relying on the
                // configured recipient, so the configured SMTP settings can be tried against any
                // mailbox.
                new Email(destinatario).Enviar("E-mail De Teste", "Olá! <br /><br />   Este é apenas um e-mail de teste enviado via Quiosque Web!");
                return Json(new { type = "success", message = "E-mail disparado com sucesso!" });
            }
            catch (Exception ex)
            {
                // Send failures, such as a wrong host or credentials, come back as type error with
                // the exception message.
                return Json(new { type = "error", message = "Ocorreu um erro durante o envio de e-mail de teste! Motivo: " + ex.Message });
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "AdminCYVAFEN")]
        public JsonResult SalvarIntegracao(ConfiguracaoIntegracaoViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    // Four integration settings are written in a single call.
                    Config.SalvarValorConfig(new object[][] { new object[] { AppConfig.LocalInstalacaoCyvafen, model.LocalCyvafen }
                                                            , new object[] { AppConfig.LocalLogColeta, model.LocalLog }
                                                            , new object[] { AppConfig.GravarLogColeta, model.GravarLog }
                                                            , new object[] { AppConfig.UsaWgep, model.Wgep &&  _configuracaoWgepServico.VerificarConfiguracaoWgep()}
                                                                     });

                    return Json(new { type = "success", message = "Configuração salva com sucesso" });
                }

                return Json(new { type = "error", message = "Todos os campos são obrigatórios!" });
            }
            catch (Exception ex)
            {
                return Json(new { type = "error", message = "Ocorreu um erro ao salvar as configurações de integração! Motivo: " + ex.Message });
            }
        }

        [Authorize(Roles = "AdminCYVAFEN")]
        public ActionResult EmailSeguranca()
        {
            try
            {
                // Both settings are read with different default arguments; any exception renders
                // the view without a model, leaving the form empty.
                return View(new EmailSegurancaViewModel
                {
                    Email = Config.RetornaValorConfig(AppConfig.EmailSeguranca, "wpewebapp"),
                    MixPanelKey = Config.RetornaValorConfig(AppConfig.MixPanelKey, string.Empty)
                });
            }
            catch
            {
                return View();
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "AdminCYVAFEN")]
        public ActionResult SalvarEmailSeguranca(EmailSegurancaViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    // The MixPanelKey entry carries null as a third element, while the
                    // EmailSeguranca entry has only two.
                    Config.SalvarValorConfig(new object[][]{ new object[] { AppConfig.EmailSeguranca, model.Email }
                                                           , new object[] { AppConfig.MixPanelKey, model.MixPanelKey, null } }
                    );

                    return Json(new { type = "success", message = "Configurações de segurança salva com sucesso!" });
                }

                return Json(new { type = "error", message = "Por favor, informe um e-mail!" });
            }
            catch (Exception ex)
            {
                return Json(new { type = "error", message = "Ocorre um erro durante o cadastro! Motivo: " + ex.Message });
            }
        }

        [Authorize(Roles = "AdminDALRIRIO, AdminCYVAFEN")]
        public ActionResult Sair()
        {
            try
            {
                // Both branches call Logout, so an exception in the first call leads to one more
                // attempt, and an exception in the second escapes the action.
                return Logout();
            }
            catch
            {
                return Logout();
            }
        }

        /// <summary>
        /// Redirects to Conta/Acessar after sign-out, whichever admin role was signed in.
        /// </summary>
        private ActionResult Logout()
        {
            UserSecurity.SignOut();

            return RedirectToAction("Acessar", "Conta");
        }
    }
}
