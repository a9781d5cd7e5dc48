/*
 * Builds the hour-bank page for the logged-in employee. It takes the session login, looks up the
 * employee by company, establishment and registration number, and asks the CyvaFen service for the
 * bank entries. Each entry becomes a row of the view model, except entries dated today. An undated
 * entry labelled "Saldo Anterior" is kept as the opening balance.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Entidades.Temporaria;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.WebApp.MVC.Models;
using DALRIRIO.Servico.CyvaFen;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.WebApp.MVC.Controllers
{
    [Authorize(Roles = "Funcionario")]
    public class BancoDeHorasController : Controller
    {
        /// <summary>
        /// Each controller instance builds its own service over a fresh repository.
        /// </summary>
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        protected readonly ConfiguracaoEmpresaServico _configuracaoEmpresaServico = new ConfiguracaoEmpresaServico(new ConfiguracaoEmpresaRepositorio());

        public ActionResult Lista()
        {
            var login = Security.UserSecurity.Login;
            if (login == null)
            {
                return RedirectToAction("Acessar", "Conta");
            }

            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);

            var bancoDeHoras = CyvaFenServico.CalcularBancoDeHoras(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN);
            var model = new List<ListaBancoDeHorasViewModel>();
            foreach (var banco in bancoDeHoras)
            {
                // The undated opening-balance row falls through to the add below. Any other row's
                // date is compared as a short date string under the current culture, so an entry
                // from today is skipped whatever its time of day.
                if (!banco.Data.HasValue && banco.dataMarcacao == "Saldo Anterior")
                {
                    //Mostra o "Saldo Anterior"
                }
                else if (banco.Data.Value.ToShortDateString() == DateTime.Now.ToShortDateString())
                {
                    continue;
                }

                // The row's label text, not its DateTime, is shown as the date, which is how the
                // opening-balance row displays its caption.
                model.Add(new ListaBancoDeHorasViewModel { Data = banco.dataMarcacao, Credito = banco.credito, Debito = banco.debito, Saldo = banco.saldo });
            }

            return View(model);
        }
    }
}
