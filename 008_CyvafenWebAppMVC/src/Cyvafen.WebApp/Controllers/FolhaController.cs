/*
 * Serves an employee's payroll pages. Index lists the pay periods a page at a time. Movimento
 * builds one pay slip, and MontarRelatorio saves that slip as a PDF and returns its path as JSON.
 * Each action reads the company, establishment and registration of the logged-in user from
 * UserSecurity.Login. Movimento merges the event rows stored for the period with extra rows built
 * from the period's summary totals (codes 901 to 906). It then attaches descriptions and sorts the
 * rows by code before rendering.
 */
namespace Cyvafen.WebApp.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using Cyvafen.Dominio.IRepositorios;
    using Cyvafen.Dominio.Servicos;
    using Cyvafen.Dominio.Utils;
    using Cyvafen.Repositorio.Repositorios;
    using Cyvafen.Relatorio;
    using Cyvafen.Relatorio.EnvelopePagamento;
    using Cyvafen.WebApp.MVC.Security;
    using Cyvafen.WebApp.Models;

    [Authorize(Roles = "Funcionario")]
    public class FolhaController : Controller
    {
        #region [ Fields ]
        /// <summary>
        /// Each service gets its own new repository when the controller is constructed. MVC creates
        /// a controller per request, so these instances last one request.
        /// </summary>
        protected readonly EventoFolhaServico _eventoServico = new EventoFolhaServico(new EventoFolhaRepositorio());
        protected readonly MovimentoFolhaServico _movimentoFolhaServico = new MovimentoFolhaServico(new MovimentoFolhaRepositorio());
        protected readonly MovimentoCartaoFolhaServico _movimentoCartaoFolhaServico = new MovimentoCartaoFolhaServico(new MovimentoCartaoFolhaRepositorio());
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio());
        protected readonly TributoServico _tributoServico = new TributoServico(new TributoRepositorio());
        protected readonly EmpresaServico _empresaServico = new EmpresaServico(new EmpresaRepositorio());
        protected readonly EstabelecimentoServico _estabelecimentoServico = new EstabelecimentoServico(new EstabelecimentoRepositorio());
        protected readonly PeriodoEfetivoServico _periodoEfetivoServico = new PeriodoEfetivoServico(new PeriodoEfetivoRepositorio());
        protected readonly InformacaoAdicionalEmpresaServico _informacaoAdicionalEmpresaServico = new InformacaoAdicionalEmpresaServico(new InformacaoAdicionalEmpresaRepositorio());
        #endregion

        #region [ Methods ]

        public ActionResult Index(Int32 page = 1)
        {
            List<ListaFolhaViewModel> listaPeriodos = new List<ListaFolhaViewModel>();
            // Only this many periods are fetched per request. The service pages on the data side,
            // so the view is told the total separately.
            const int pageSize = 10;
            UserSecurity.LoginUsuario login = UserSecurity.Login;
            if (login == null) { return RedirectToAction("Acessar", "Conta"); }

            // Each row is an object array. Index 0 is the period as a yyyyMM decimal, index 1 is
            // the period type, and TotalRowCount carries the count across all pages.
            var periodos = _movimentoFolhaServico.RetornarPeriodosMovimento(login.Empresa, login.Estabelecimento, login.Matricula, page, pageSize);
            foreach (object[] item in periodos)
            {
                // Example: period 202403 parses as March 2024 and displays as the month
                // abbreviation in the current culture followed by /2024. The raw decimals are kept
                // so the link can pass them back to Movimento.
                listaPeriodos.Add(new ListaFolhaViewModel
                {
                    Periodo = (decimal)item[0],
                    TipoPeriodo = (decimal)item[1],
                    PeriodoLista = DateTime.ParseExact(item[0].ToString(), "yyyyMM", CultureInfo.InvariantCulture).ToString("MMM/yyyy")
                });
            }

            // StaticPagedList takes the already paged rows plus the total row count, so the pager
            // can show every page without loading them.
            return View(new PagedList.StaticPagedList<ListaFolhaViewModel>(listaPeriodos, page, pageSize, periodos.TotalRowCount));
        }

        public ActionResult Movimento(Decimal periodoMovimento = 0, Decimal tipoPeriodo = 0)
        {
            // Zero is the default for both parameters, so a zero means the value was absent and
            // the request goes to the NotFound page.
            if (periodoMovimento == 0 || tipoPeriodo == 0) { return RedirectToAction("NotFound", "NotFound"); }
            UserSecurity.LoginUsuario login = UserSecurity.Login;
            if (login == null) { return RedirectToAction("Acessar", "Conta"); }

            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(login.Empresa, login.Estabelecimento, login.Matricula);
            var estabelecimento = _estabelecimentoServico.RetornarEstabelecimento(login.Empresa, login.Estabelecimento);
            // The company record is looked up by the establishment's EST_COD_CGE, not by
            // login.Empresa. Address and registration data therefore come from the establishment's
            // linked company.
            var empresa = _empresaServico.RetornaPorId(estabelecimento.EST_COD_CGE);
            var movimentoFolha = _movimentoFolhaServico.RetornarMovimentoFolha(login.Empresa, login.Estabelecimento, login.Matricula, periodoMovimento, tipoPeriodo);
            var movimentoCartaoFolha = _movimentoCartaoFolhaServico.RetornarTodosPorFuncionarioPorPeriodo(login.Empresa, login.Estabelecimento, login.Matricula, periodoMovimento, tipoPeriodo);
            var informacoesEmpresa = _informacaoAdicionalEmpresaServico.RetornaPorId(login.Empresa);

            #region Valores salariais proventos
            // Each total above zero becomes an extra event row. 904 uses MFO_ALIQ_INSA as its
            // reference, 905 uses MFO_ALIQ_IN13, and 906 uses MFO_NUM_FIL. Zero or negative totals
            // add no row.
            if (movimentoFolha.MFO_VAL_INSA > 0)
            {
                movimentoCartaoFolha.Add(new Dominio.Entidades.MovimentoCartaoFolha()
                {
                    MCF_REF_EVE = movimentoFolha.MFO_ALIQ_INSA,
                    MCF_VAL_EVE = movimentoFolha.MFO_VAL_INSA,
                    MCF_COD_EVE = 904
                });
            }

            if (movimentoFolha.MFO_VAL_IN13 > 0)
            {
                movimentoCartaoFolha.Add(new Dominio.Entidades.MovimentoCartaoFolha()
                {
                    MCF_REF_EVE = movimentoFolha.MFO_ALIQ_IN13,
                    MCF_VAL_EVE = movimentoFolha.MFO_VAL_IN13,
                    MCF_COD_EVE = 905
                });
            }

            if (movimentoFolha.MFO_SAL_FAM > 0)
            {
                movimentoCartaoFolha.Add(new Dominio.Entidades.MovimentoCartaoFolha()
                {
                    MCF_REF_EVE = movimentoFolha.MFO_NUM_FIL,
                    MCF_VAL_EVE = movimentoFolha.MFO_SAL_FAM,
                    MCF_COD_EVE = 906
                });
            }
            #endregion

            #region Valores de IRRF
            // The tax table for the period is fetched only when at least one of the three values
            // is positive. If the service returns null, none of the rows 901 to 903 is added.
            if (movimentoFolha.MFO_VAL_IRSA > 0 || movimentoFolha.MFO_VAL_IRFE > 0 || movimentoFolha.MFO_VAL_IR13 > 0)
            {
                var tributo = _tributoServico.RetornarPorPeriodo(periodoMovimento);
                if (tributo != null)
                {
                    if (movimentoFolha.MFO_VAL_IRSA > 0)
                    {
                        movimentoCartaoFolha.Add(new Dominio.Entidades.MovimentoCartaoFolha()
                        {
                            MCF_REF_EVE = tributo.RetornarTributoPorFaixa(movimentoFolha.MFO_FXA_IRSA),
                            MCF_VAL_EVE = movimentoFolha.MFO_VAL_IRSA,
                            MCF_COD_EVE = 901
                        });
                    }

                    if (movimentoFolha.MFO_VAL_IRFE > 0)
                    {
                        movimentoCartaoFolha.Add(new Dominio.Entidades.MovimentoCartaoFolha()
                        {
                            MCF_REF_EVE = tributo.RetornarTributoPorFaixa(movimentoFolha.MFO_FXA_IRFE),
                            MCF_VAL_EVE = movimentoFolha.MFO_VAL_IRFE,
                            MCF_COD_EVE = 902
                        });
                    }

                    if (movimentoFolha.MFO_VAL_IR13 > 0)
                    {
                        movimentoCartaoFolha.Add(new Dominio.Entidades.MovimentoCartaoFolha()
                        {
                            MCF_REF_EVE = tributo.RetornarTributoPorFaixa(movimentoFolha.MFO_FXA_IR13),
                            MCF_VAL_EVE = movimentoFolha.MFO_VAL_IR13,
                            MCF_COD_EVE = 903
                        });
                    }
                }
            }
            #endregion

            // Descriptions are looked up for every code in the list, including the extra 90x rows.
            // When the configured company code is 99999, that shared code is used instead of the
            // user's company.
            IList<Dominio.Entidades.EventoFolha> listaEventoFolha = _eventoServico.RetornaPorId((_eventoServico.RetornarEmpresaCodigo() == 99999 ? 99999 : login.Empresa), movimentoCartaoFolha.Select(s => s.MCF_COD_EVE).ToArray());

            FolhaViewModel folhaViewModel = new FolhaViewModel()
            {
                Periodo = periodoMovimento.ToString().Insert(4, "/"),
                Funcionario = new FuncionarioFolhaViewModel()
                {
                    Admissao = DateTimeUtils.Date.ToString(funcionario.FUN_DT_ADM),
                    CBO = funcionario.FUN_COD_CBO.ToString(),
                    Codigo = funcionario.FUN_COD_FUN + "/" + int.Parse(periodoMovimento.ToString().Substring(4)),
                    Departamento = funcionario.FUN_COD_DEP.ToString(),
                    NomeFuncionario = funcionario.FUN_NOME_FUN,
                    PIS = funcionario.PisFormatado
                },
                Informacoes = new InformacoesCalculoFolhaViewModel
                {
                    SalarioBase = movimentoFolha.MFO_SAL_FUN.ToString("C"),
                    SalarioINSS = (movimentoFolha.MFO_BAS_INSA + movimentoFolha.MFO_BAS_IN13).ToString("C"),
                    CalculoFGTS = (movimentoFolha.MFO_BAS_FGSA + movimentoFolha.MFO_BAS_FG13).ToString("C"),
                    FGTSMes = (movimentoFolha.MFO_VAL_FGSA + movimentoFolha.MFO_VAL_FG13).ToString("C"),
                    CalculoIRRF = (movimentoFolha.MFO_BAS_IRSA + movimentoFolha.MFO_BAS_IR13 + movimentoFolha.MFO_BAS_IRFE).ToString("C"),
                    FaixaIRRF = movimentoFolha.MFO_FXA_IRSA
                },
                Empresa = new EmpresaFolhaViewModel
                {
                    Endereco = empresa.CGE_END,
                    NumeroEndereco = empresa.CGE_NUM_END.ToString(),
                    NumeroInscricao = empresa.CGE_TIPO_INSCR == 1 ? empresa.CGE_NUM_INSCR.ToString().PadLeft(14, '0').Insert(12, "-").Insert(8, "/").Insert(5, ".").Insert(2, ".") : empresa.CGE_NUM_INSCR.ToString().PadLeft(12, '0').Insert(10, "/").Insert(5, ".").Insert(2, "."),
                    Bairro = empresa.CGE_BAI,
                    Cep = empresa.CGE_CEP.ToString().PadLeft(5, '0') + "-" + empresa.CGE_CCEP.ToString().PadLeft(3, '0'),
                    Cidade = empresa.CGE_CID,
                    Estado = empresa.CGE_EST,
                    RazaoSocial = informacoesEmpresa?.CPE_RAZ_SOC ?? empresa.CGE_NOME
                }
            };

            // Sorting by code places the extra 901 to 906 rows among the stored events in numeric
            // order.
            foreach (Dominio.Entidades.MovimentoCartaoFolha result in movimentoCartaoFolha.OrderBy(s => s.MCF_COD_EVE))
            {
                folhaViewModel.Add(new EventosFolhaViewModel
                {
                    Codigo = result.MCF_COD_EVE,
                    Descricao = listaEventoFolha.Count > 0 ? (listaEventoFolha.FirstOrDefault(s => s.EVE_COD_EVE.Equals(result.MCF_COD_EVE))?.EVE_DES_EVE ?? "") : "",
                    Referencia = result.MCF_REF_EVE == 0 ? string.Empty : result.MCF_REF_EVE.ToString(),
                    Valor = result.MCF_VAL_EVE
                });
            }

            return View(folhaViewModel);
        }

        public async Task<JsonResult> MontarRelatorio(Decimal periodoMovimento = 0, Decimal tipoPeriodo = 0)
        {
            // Failures come back as JSON with Sucesso false and a generic message, not as
            // redirects, so the caller always gets the same response shape.
            if (periodoMovimento == 0 || tipoPeriodo == 0) { return Json(new { Sucesso = false, Mensagem = "Não foi possível completar a sua solicitação" }); }
            UserSecurity.LoginUsuario login = UserSecurity.Login;
            if (login == null) { return Json(new { Sucesso = false, Mensagem = "Não foi possível completar a sua solicitação" }); }

            string caminho = "Relatorios/";
            // The report is saved under the Relatorios folder of the site's physical path. The
            // returned file name is joined with the relative folder, giving the path the client
            // uses to open the file.
            string nomeRelatorio = await UtilsRelatorio.SalvarRelatorio("Pagamento", Server.MapPath("~/" + caminho), "PDF", true, new RptEnvelopePagamento(login.Empresa, login.Estabelecimento, login.Matricula, periodoMovimento, tipoPeriodo), new object[] { login.Empresa, login.Estabelecimento, login.Matricula });
            // ParamsEmail joins the two inputs with " | ", for example "202403 | 1".
            return Json(new { Sucesso = true, Mensagem = "Relatório gerado com sucesso", NomeArquivo = caminho + nomeRelatorio, ParamsEmail = periodoMovimento + " | " + tipoPeriodo });
        }

        #endregion
    }
}
