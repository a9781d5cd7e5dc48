/*
 * Runs the employee account flow: login, profile, password change, first-access registration,
 * password recovery and logout. Both login actions check the system's version and licence before
 * showing or processing the form, then sign the employee in through UserSecurity cookies. Each
 * controller instance builds its own service objects, which the actions call directly. The only
 * state shared between requests is kept in cookies and in the TempData keys "MultiEmpresa" and
 * "Password". Most failures are caught and shown as a model error or a JSON error message rather
 * than thrown.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.WebApp.MVC.Models;
using Cyvafen.WebApp.MVC.Security;
using System;
using System.Globalization;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Cyvafen.WebApp.MVC.Controllers
{
    /// <summary>
    /// The role here is the same one passed to UserSecurity.SetCookie when signing in, so an
    /// authenticated employee passes this check. Actions marked AllowAnonymous opt out of it.
    /// </summary>
    [Authorize(Roles = "Funcionario")]
    public class ContaController : Controller
    {
        /// <summary>
        /// Página de acesso ao sistema
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public async Task<ActionResult> Acessar()
        {
            try
            {
                // An array longer than one means a login cookie already exists. Index 2 holds the
                // password digest, and indexes 4, 5 and 3 are passed in the same empresa,
                // estabelecimento, matricula order that Perfil uses.
                var infoLogin = UserSecurity.GetUserInfoLogged();

                if (infoLogin.Length > 1)
                {
                    // A non-numeric value at one of these indexes makes decimal.Parse throw
                    // FormatException, which the catch below turns into a model error.
                    var funcionario = await Task.FromResult(_funcionarioServico.RetornarFuncionarioPorMatricula(decimal.Parse(infoLogin[4]), decimal.Parse(infoLogin[5]), decimal.Parse(infoLogin[3])));

                    // The cookie is honoured only while its digest still matches ResumoSenha of
                    // the current record. After a password change elsewhere the check fails and
                    // the stale cookie is signed out.
                    if (funcionario != null && UserSecurity.ResumoSenha(funcionario) == infoLogin[2]) return RedirectToAction("Lista", "CartaoPonto");
                    UserSecurity.SignOut();
                }
                // Item1 says whether the installed version is compatible. Item2 is the version
                // string used in the message and in the major-version test below.
                var validatedWpvVersion = _controleVersaoServico.ValidarVersaoWebComCyvafen();
                if (!validatedWpvVersion.Item1)
                {
                    ModelState.AddModelError("", "Módulo não compatível com a versão " + validatedWpvVersion.Item2 +
                                                 " do CYVAFEN. Atualize o CYVAFEN para a versão 14.00.000 ou superior.");
                    return View();
                }

                // Only the first dot-separated segment is compared. For example "15.01.000" gives
                // 15, so the licence service decides. "14.00.000" gives 14, so the personalisation
                // flag decides.
                if (int.Parse(validatedWpvVersion.Item2.Split('.')[0]) > 14)
                {
                    if (!await _licencaServico.ModulosWebAtivo())
                    {
                        ModelState.AddModelError("", "Módulo não liberado! Contate o seu fornecedor!");
                        return View();
                    }
                }
                else if (!(await Task.FromResult(_personalizacaoServico.RetornaLiberadoQuiosqueWeb())))
                {
                    ModelState.AddModelError("", "Módulo não liberado! Contate o seu fornecedor!");
                    return View();
                }

                // When all the checks pass, an empty login form is rendered.
                return View();
            }
            catch (Exception ex)
            {
                // Every exception from the checks above ends here, so the page still renders, with
                // the message shown.
                ModelState.AddModelError("", "Ocorreu uma exceção: " + ex.Message);
                return View();
            }
        }

        /// <summary>
        /// Autenticar a requisição do form
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Acessar(LoginViewModel model)
        {
            try
            {
                // The POST repeats the version and licence checks from the GET, so a direct form
                // post cannot skip them.
                var validatedWpvVersion = _controleVersaoServico.ValidarVersaoWebComCyvafen();
                if (!validatedWpvVersion.Item1)
                {
                    ModelState.AddModelError("", "Módulo não compatível com a versão " + validatedWpvVersion.Item2 +
                                                 " do CYVAFEN. Atualize o CYVAFEN para a versão 14.00.000 ou superior.");
                    return View(model);
                }

                if (int.Parse(validatedWpvVersion.Item2.Split('.')[0]) > 14)
                {
                    if (!await _licencaServico.ModulosWebAtivo())
                    {
                        ModelState.AddModelError("", "Módulo não liberado! Contate o seu fornecedor!");
                        return View(model);
                    }
                }
                else if (!(await Task.FromResult(_personalizacaoServico.RetornaLiberadoQuiosqueWeb())))
                {
                    ModelState.AddModelError("", "Módulo não liberado! Contate o seu fornecedor!");
                    return View(model);
                }



                // Validity depends on the LoginViewModel annotations. On failure the message below
                // assumes the user and password fields are the cause.
                if (ModelState.IsValid)
                {
                    var funcionario = _funcionarioServico.Autenticacao(model.Usuario, model.Senha, (decimal)model.Empresa, (decimal)model.Estabelecimento);
                    if (funcionario != null)
                    {
                        // Seta o UserSessionAccess do usuário logado
                        UserSecurity.SetCookie(funcionario, "Funcionario");
                        // The name is shortened only after SetCookie, so the object given to
                        // SetCookie still carries the full stored name.
                        funcionario.FUN_NOME_FUN = FormatarNomeUsuario(funcionario.FUN_NOME_FUN);
                        // UrlTokenEncode turns the UTF-8 bytes into URL-safe text, so accents and
                        // spaces survive as a cookie value. For example, "MARIA SILVA" is first
                        // reduced to "Maria" and then encoded.
                        UserSecurity.SetCookieUserNameLogged(HttpServerUtility.UrlTokenEncode(Encoding.UTF8.GetBytes(funcionario.FUN_NOME_FUN)));


                        return RedirectToAction("Lista", "CartaoPonto");
                    } //Verifica se o funcionario está cadastrado em mais de uma empresa
                    else if (_funcionarioServico.NovoUsuario(model.Usuario, (decimal)model.Empresa, (decimal)model.Estabelecimento) != null)
                    {
                        ModelState.AddModelError("", "Senha incorreta ou removida. Informe a empresa e o estabelecimento.");
                        // TempData carries the flag to the next request, so a later failed post
                        // still shows the company and establishment fields. ViewBag sets the flag
                        // for the view rendered now.
                        TempData["MultiEmpresa"] = "true";
                        ViewBag.MultiEmpresa = true;
                        // A new model holding the company list is returned, so the typed user name
                        // and password are not sent back to the form.
                        return View(new LoginViewModel(_empresaServico.RetornaTodos()));
                    }
                    else
                    {
                        ModelState.AddModelError("", "Usuário e/ou senha inválidos!");
                        if (TempData["MultiEmpresa"] != null)
                        {
                            ViewBag.MultiEmpresa = true;
                            // Reading TempData marks the entry for removal, so Keep is needed for
                            // the flag to survive one more request.
                            TempData.Keep("MultiEmpresa");
                            return View(new LoginViewModel(_empresaServico.RetornaTodos()));
                        }
                    }
                }
                else
                {
                    ModelState.AddModelError("", "Usuário e senha são obrigatórios!");
                }
            }
            catch (Exception e)
            {
                ModelState.AddModelError("", "Ocorreu um erro de conexão! Contate o seu fornecedor para verificar as configurações do módulo quiosque! Detalhes: " + e.Message);
            }



            // This is reached when the model is invalid, when authentication fails without the
            // multi-company flag, or after an exception. Task.FromResult only wraps the
            // synchronous result.
            return await Task.FromResult(View(model));
        }

        //Formata o Nome do usuário exibido no cabeçalho
        private static string FormatarNomeUsuario(string usuario)
        {
            // The name is split on spaces, its first word lowercased, then title-cased with the
            // current culture. For example, "JOÃO PEDRO" becomes "João", and a one-word name is
            // kept whole.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(usuario.Split(' ')[0].ToLower());
        }


        /// <summary>
        /// Retorna o perfil do funcionario logado
        /// </summary>
        /// <returns></returns>
        public ActionResult Perfil()
        {
            try
            {
                // A null Login means no usable session data, so the user is sent back to the login
                // page.
                var login = UserSecurity.Login;
                if (login == null)
                    return RedirectToAction("Acessar", "Conta");

                var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento,
                    login.Matricula);
                // If no employee was found, reading its fields here throws NullReferenceException,
                // which lands in the catch and becomes a model error.
                var funcao = _funcaoServico.RetornaFuncaoPorCodigo(funcionario.FUN_COD_CBO, funcionario.FUN_SEQ_CBO);


                // Function codes are zero-padded. For example, CBO 1234 with sequence 5 gives
                // "01234-05 - " followed by the description.
                var viewModelPerfil = new PerfilViewModel
                {
                    Nome = funcionario.FUN_NOME_FUN,
                    Departamento =
                        _localServico.RetornaDescricaoLocal(funcionario.FUN_COD_EMP, TipoLocal.Departamento,
                            funcionario.FUN_COD_DEP),
                    Funcao = funcao.CBO_COD_CBO_2000.ToString().PadLeft(5, '0') + "-" +
                             funcao.CBO_SEQ_CBO_2000.ToString().PadLeft(2, '0') + " - " + funcao.CBO_DES_CBO,
                    DataAdmissao = DateTimeUtils.Date.ToString(funcionario.FUN_DT_ADM),
                    PIS = funcionario.PisFormatado
                };

                // The first e-mail is preferred over the second. If both are blank, a fixed text
                // is shown instead.
                if (!string.IsNullOrWhiteSpace(funcionario.FUN_EMAIL_1))
                {
                    viewModelPerfil.EmailEmpresa = funcionario.FUN_EMAIL_1.ToLower();
                }
                else if (!string.IsNullOrWhiteSpace(funcionario.FUN_EMAIL_2))
                {
                    viewModelPerfil.EmailEmpresa = funcionario.FUN_EMAIL_2.ToLower();
                }
                else
                {
                    viewModelPerfil.EmailEmpresa = "Não possui e-mail cadastrado";
                }
                return View(viewModelPerfil);
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("", string.Format("Ocorreu um erro durante o carregamento do perfil! Motivo: {0}", ex.Message));
            }

            // Only the error path reaches this line, and it renders the view with no model.
            return View();
        }


        /// <summary>
        /// Efetua a alteração da senha do funcionario logado
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Perfil(PerfilViewModel model)
        {
            try
            {
                var login = UserSecurity.Login;
                if (login == null) return RedirectToAction("Acessar", "Conta");

                // The old password is checked by a full authentication against the logged-in user.
                // Only a non-null result allows the change.
                var funcionario = _funcionarioServico.Autenticacao(login.Usuario, model.SenhaAntiga, login.Empresa, login.Estabelecimento);
                if (funcionario != null)
                {
                    // The new password is stored encrypted through Config.Criptografar before
                    // Salvar persists the record.
                    funcionario.FUN_SEN_WEB = Config.Criptografar(model.SenhaNova, "CHAVE_CRIPTOGRAFIA");
                    _funcionarioServico.Salvar(funcionario);

                    // The session is re-issued for the updated record, so the cookie's password
                    // digest matches the new password. Otherwise the check in the GET Acessar
                    // would sign the user out.
                    UserSecurity.SignOut();
                    UserSecurity.SetCookie(funcionario, "Funcionario");
                    // Results are returned as status/msg JSON for the client script, instead of
                    // re-rendering the view.
                    return Json(new { status = "success", msg = "Senha alterada com sucesso!" }, JsonRequestBehavior.AllowGet);
                }
                return Json(new { status = "error", msg = "As senhas não conferem! Tente novamente!" }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                return Json(new { status = "error", msg = string.Format("Ocorreu um erro! Motivo: {0}", ex.Message) }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Answers true when the old password authenticates, or an error string otherwise. With
        /// DenyGet, JSON is only served to non-GET requests.
        /// </summary>
        public JsonResult VerificarSenhaAntiga(string SenhaAntiga)
        {
            try
            {
                // A missing session makes login null, the next line throws, and the catch answers
                // false.
                var login = UserSecurity.Login;
                if (_funcionarioServico.Autenticacao(login.Usuario, SenhaAntiga, login.Empresa, login.Estabelecimento) == null)
                    return Json("Senha antiga incorreta!", JsonRequestBehavior.DenyGet);
                else
                    return Json(true, JsonRequestBehavior.DenyGet);
            }
            catch (Exception)
            {
                return Json(false, JsonRequestBehavior.DenyGet);
            }
        }

        /// <summary>
        /// Redireciona para a página para alterar a senha do funcionário
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public ActionResult NovoUsuario()
        {
            // The company list is loaded because the registration form needs it for its selectors.
            return View(new AlterarSenhaViewModel { ListaEmpresas = _empresaServico.RetornaTodos() });
        }

        /// <summary>
        /// Cadastra a nova senha do funcionario
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult NovoUsuario(AlterarSenhaViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    // A null result is reported to the user as "not found or already registered".
                    // Non-numeric Empresa or Estabelecimento text makes decimal.Parse throw, and
                    // the catch turns it into a model error.
                    var usuario = _funcionarioServico.NovoUsuario(model.Matricula, decimal.Parse(model.Empresa), decimal.Parse(model.Estabelecimento));
                    if (usuario != null)
                    {
                        // Looks up employees whose user name is this employee's code and whose
                        // password is the one just typed. The first match's stored password is
                        // kept in TempData, and the stored password of every match is cleared and
                        // saved.
                        var listaFuncionario = _funcionarioServico.RetornarFuncionariosPorUsuarioSenha(usuario.FUN_COD_FUN.ToString(), model.SenhaNova);
                        if (listaFuncionario.Count > 0)
                        {
                            TempData["Password"] = listaFuncionario[0].FUN_SEN_WEB;
                            foreach (var funcionario in listaFuncionario)
                            {
                                funcionario.FUN_SEN_WEB = string.Empty;
                                _funcionarioServico.Salvar(funcionario);
                            }
                        }

                        usuario.FUN_SEN_WEB = Config.Criptografar(model.SenhaNova, "CHAVE_CRIPTOGRAFIA");

                        // The check compares stored values: the encrypted new password against the
                        // one kept from the lookup. A match rejects the form and keeps the
                        // TempData entry for the next post.
                        if (TempData["Password"] != null && (TempData["Password"] as string) == usuario.FUN_SEN_WEB)
                        {
                            TempData.Keep("Password");
                            ModelState.AddModelError("", "Senha inválida. Informe uma senha válida");
                            model.ListaEmpresas = _empresaServico.RetornaTodos();
                            return View(model);
                        }

                        // The employee code becomes the web user name, the same value used as the
                        // user in the lookup above and in the authentication below.
                        usuario.FUN_USU_WEB = usuario.FUN_COD_FUN.ToString();
                        _funcionarioServico.Salvar(usuario);

                        // The result of this authentication is not used. The session is created
                        // from usuario on the next line.
                        _funcionarioServico.Autenticacao(usuario.FUN_USU_WEB, model.SenhaNova, usuario.FUN_COD_EMP, usuario.FUN_COD_EST);
                        UserSecurity.SetCookie(usuario, "Funcionario");


                        usuario.FUN_NOME_FUN = FormatarNomeUsuario(usuario.FUN_NOME_FUN);
                        UserSecurity.SetCookieUserNameLogged(HttpServerUtility.UrlTokenEncode(Encoding.UTF8.GetBytes(usuario.FUN_NOME_FUN)));
                        return RedirectToAction("Lista", "CartaoPonto");
                    }
                    else
                    {
                        ModelState.AddModelError("", "Usuário não encontrado ou já cadastrado!");
                    }
                }
            }
            catch (Exception e)
            {
                ModelState.AddModelError("", e.Message);
            }
            // Every path that does not redirect reloads the company list, because the redisplayed
            // form needs it.
            model.ListaEmpresas = _empresaServico.RetornaTodos();
            return View(model);
        }

        /// <summary>
        /// Rota para a página de recuperação de senha
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public ActionResult Recuperar()
        {
            return View();
        }

        /// <summary>
        /// Recupera a senha e envia por email e/ou mensagem
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult Recuperar(RecuperarSenhaViewModel model)
        {
            // The URL is sent in every JSON reply, so the client can navigate back to the login
            // page.
            var urlRedirect = "~/Conta/Acessar";
            try
            {
                var sucesso = _funcionarioServico.RecuperarSenha(model.Email);
                // Success is decided only by whether the service's message contains "Verifique".
                // Any other text is returned as an error with the same message.
                if (sucesso.Contains("Verifique"))
                {
                    return Json(new { status = "success", msg = sucesso, url = urlRedirect }, JsonRequestBehavior.AllowGet);
                }
                return Json(new { status = "error", msg = sucesso, url = urlRedirect }, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                // The exception is not inspected, and a fixed message is returned instead.
                return Json(new { status = "error", msg = "Ocorreu um erro durante a solicitação! Contate o seu supervisor!", url = urlRedirect }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Faz o logout do sistema
        /// </summary>
        /// <returns></returns>
        public ActionResult Sair()
        {
            // Sair has no AllowAnonymous, so only signed-in employees reach it. It clears the
            // session and then returns to the login page.
            UserSecurity.SignOut();

            return RedirectToAction("Acessar");
        }

        #region Services
        /// <summary>
        /// Service referente a entidade funcionario
        /// </summary>
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(
            new FuncionarioRepositorio(), null, null, null
        );

        /// <summary>
        /// Service referente a entidade de licença
        /// </summary>
        protected readonly LicencaServico _licencaServico = new LicencaServico(
            new LicencaRepositorio());

        /// <summary>
        /// Service referente a entidade local
        /// </summary>
        protected readonly LocalServico _localServico = new LocalServico(
            new LocalRepositorio());

        /// <summary>
        /// Service referente a entidade função
        /// </summary>
        protected readonly FuncaoServico _funcaoServico = new FuncaoServico(
            new FuncaoRepositorio());

        /// <summary>
        /// Service referente a entidade foto
        /// </summary>
        protected readonly FuncionarioFotoServico _funcionarioFotoServico = new FuncionarioFotoServico(
            new FuncionarioFotoRepositorio());

        /// <summary>
        /// Service referente a entidade de empresa
        /// </summary>
        protected readonly EmpresaServico _empresaServico = new EmpresaServico(
            new EmpresaRepositorio());

        /// <summary>
        /// Service referente a entidade controle versão
        /// </summary>
        protected readonly ControleVersaoServico _controleVersaoServico = new ControleVersaoServico(
            new ControleVersaoRepositorio());

        /// <summary>
        /// Service referente a entidade de Módulos da Web
        /// </summary>
        protected readonly PersonalizacaoServico _personalizacaoServico = new PersonalizacaoServico(
            new PersonalizacaoRepositorio());

        #endregion


    }
}
