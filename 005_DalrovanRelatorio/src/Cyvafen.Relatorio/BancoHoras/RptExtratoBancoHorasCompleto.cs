/*
 * Builds a Telerik bank-of-hours statement report for a company, a period and a set of employees.
 * The constructor lays out the sections first. `PopularRelatorio` then resolves the period and
 * header through `PopularHeader` and asks `CyvaFenServico` for each employee's bank-of-hours
 * entries and situation totals. From those it builds three lists: daily rows for the detail
 * subreport, one summary row per employee bound as the main data source, and situation totals
 * extended with aggregate rows by `MontarTotalGeral`. The report nests groups by establishment,
 * department, sector, section and registration. The department, sector and section sections stay
 * hidden unless `campoAgrupar` selects one. The percentage subreports all share one document and
 * choose their rows by parameters, with -1 standing for the aggregate rows.
 */
namespace Cyvafen.Relatorio.BancoHoras
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DALRIRIO.Servico.CyvaFen;
    using Dominio.Entidades;
    using Dominio.Entidades.Temporaria;
    using Dominio.Enums;
    using Dominio.Servicos;
    using Dominio.Utils;
    using DTO;
    using Helpers;
    using Repositorio.Repositorios;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;

    /// <summary>
    /// Report whose layout is built in `InitializeComponent` and whose data is bound once, in the
    /// constructor; nothing here rebinds it later.
    /// </summary>
    public class RptExtratoBancoHorasCompleto : Report
    {
        private Telerik.Reporting.PageHeaderSection pageHeaderSection1;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.PageFooterSection pageFooterSection1;
        private Telerik.Reporting.TextBox textBox3;
        private Telerik.Reporting.TextBox txtUsuario;
        private Telerik.Reporting.Shape shape2;
        private Telerik.Reporting.TextBox textBox10;
        private Telerik.Reporting.TextBox txtLicenciadoPara;
        private Telerik.Reporting.TextBox txtDataTitulo;
        private Telerik.Reporting.TextBox txtDebitoTitulo;
        private Telerik.Reporting.TextBox txtCreditoTitulo;
        private Telerik.Reporting.TextBox txtSaldoTitulo;
        private Telerik.Reporting.TextBox txtDataTitulo2;
        private Telerik.Reporting.TextBox txtDebitoTitulo2;
        private Telerik.Reporting.TextBox txtCreditoTitulo2;
        private Telerik.Reporting.TextBox txtSaldoTitulo2;
        /// <summary>
        /// Footer of the registration (per-employee) group, despite its generic name; it holds the
        /// employee's current balance and percentage subreport.
        /// </summary>
        private Telerik.Reporting.GroupFooterSection groupFooterSection;
        private Telerik.Reporting.TextBox textBox16;
        private Telerik.Reporting.TextBox textBox15;
        private Telerik.Reporting.TextBox textBox14;
        private Telerik.Reporting.TextBox textBox13;
        private Telerik.Reporting.TextBox txtFuncionario;
        private Telerik.Reporting.GroupHeaderSection groupHeaderMatricula;
        /// <summary>
        /// Single percentage subreport instance used as the report document by `subReport1`,
        /// `subReport3`, `subReport4`, `subReport5` and `subReport7`; each passes different
        /// parameters, and its `DataSource` is assigned once in `PopularRelatorio`.
        /// </summary>
        private SubReportSaldoPercentual subReportSaldoPercentual1;
        private Telerik.Reporting.Shape shape4;
        private Telerik.Reporting.ReportFooterSection reportFooterSection1;
        private Telerik.Reporting.TextBox textBox4;
        private Telerik.Reporting.TextBox textBox23;
        private Telerik.Reporting.SubReport subReport4;
        private Telerik.Reporting.TextBox textBox25;
        /// <summary>
        /// Main data source; designed against the `ExtratoBancoHorasDTO` type and replaced with the
        /// list of per-employee summary rows when the report is populated.
        /// </summary>
        private Telerik.Reporting.ObjectDataSource objectDataSource2;
        private Telerik.Reporting.Shape shape3;
        private Telerik.Reporting.TextBox textBox18;
        private Telerik.Reporting.TextBox textBox17;
        private Telerik.Reporting.TextBox textBox21;
        private Telerik.Reporting.SubReport subReport1;
        /// <summary>
        /// Title text box whose design-time text may be replaced in `PopularHeader` according to a
        /// configuration flag.
        /// </summary>
        private Telerik.Reporting.TextBox CYVAFEN;
        private Telerik.Reporting.TextBox textBox5;
        private Telerik.Reporting.TextBox txtCodigoNomeEmpresa;
        private Telerik.Reporting.TextBox txtPeriodo;
        private Telerik.Reporting.TextBox txtPagina;
        private Telerik.Reporting.TextBox txtDataHoraEmissao;
        private Telerik.Reporting.TextBox txtVersao;
        private Telerik.Reporting.TextBox textBox19;
        private Telerik.Reporting.GroupHeaderSection groupHeaderEstabelecimento;
        private Telerik.Reporting.GroupFooterSection groupFooterEstabelecimento;
        private Telerik.Reporting.TextBox textBox22;
        private Telerik.Reporting.TextBox textBox20;
        private Telerik.Reporting.SubReport subReport3;
        private Telerik.Reporting.TextBox textBox24;
        private Telerik.Reporting.GroupHeaderSection groupHeaderSecao;
        private Telerik.Reporting.GroupFooterSection groupFooterSecao;
        private Telerik.Reporting.GroupHeaderSection groupHeaderSetor;
        private Telerik.Reporting.GroupFooterSection groupFooterSetor;
        private Telerik.Reporting.GroupHeaderSection groupHeaderDepartamento;
        private Telerik.Reporting.GroupFooterSection groupFooterDepartamento;
        private Telerik.Reporting.TextBox textBox26;
        private Telerik.Reporting.TextBox textBox12;
        private Telerik.Reporting.SubReport subReport7;
        private Telerik.Reporting.TextBox textBox11;
        private Telerik.Reporting.TextBox textBox9;
        private Telerik.Reporting.TextBox textBox8;
        private Telerik.Reporting.SubReport subReport6;
        private Telerik.Reporting.TextBox textBox7;
        private Telerik.Reporting.TextBox textBox6;
        private Telerik.Reporting.TextBox textBox2;
        private Telerik.Reporting.SubReport subReport5;
        private Telerik.Reporting.TextBox textBox1;
        private Telerik.Reporting.TextBox textBox28;
        private Telerik.Reporting.TextBox textBox33;
        private Telerik.Reporting.TextBox textBox27;
        private Telerik.Reporting.TextBox textBox38;
        private Telerik.Reporting.TextBox textBox37;
        private Telerik.Reporting.TextBox textBox36;
        private Telerik.Reporting.TextBox textBox35;
        private Telerik.Reporting.TextBox textBox34;
        private Telerik.Reporting.TextBox textBox32;
        private Telerik.Reporting.TextBox textBox31;
        private Telerik.Reporting.TextBox textBox30;
        private Telerik.Reporting.TextBox textBox29;
        private Telerik.Reporting.SubReport subReport2;
        /// <summary>
        /// Daily detail subreport, placed in the detail section and filled through its own
        /// `PopularRelatorio` with every employee's daily rows.
        /// </summary>
        private SubReportSaldoDia subReportSaldoDia1;

        /// <summary>
        /// Each report instance creates its own services, each with a new repository, when it is
        /// constructed.
        /// </summary>
        readonly EmpresaServico _empresaServico =
            new EmpresaServico(new EmpresaRepositorio());

        readonly ControleVersaoServico _controleVersaoServico =
            new ControleVersaoServico(new ControleVersaoRepositorio());

        readonly PersonalizacaoServico _personalizacaoServico =
            new PersonalizacaoServico(new PersonalizacaoRepositorio());

        readonly LocalServico _localServico =
            new LocalServico(new LocalRepositorio());

        readonly EstabelecimentoServico _estabelecimentoServico =
            new EstabelecimentoServico(new EstabelecimentoRepositorio());

        /// <summary>
        /// `InitializeComponent` must run first, because population writes into text boxes and
        /// toggles group sections that it creates. The boolean from `PopularRelatorio` is
        /// discarded, so an unresolvable period yields an unpopulated report rather than an
        /// exception.
        /// </summary>
        public RptExtratoBancoHorasCompleto(decimal codigoEmpresa, Usuario usuario, decimal[] matriculas,
            decimal[] departamentos, decimal[] setores, decimal[] secoes, DateTime? dataInicial, DateTime? dataFinal,
            string campoAgrupar)
        {
            InitializeComponent();
            PopularRelatorio(codigoEmpresa, usuario, matriculas, departamentos, setores, secoes, dataInicial, dataFinal,
                campoAgrupar);
        }

        /// <summary>
        /// Builds the one summary row shown in the employee's group header and footer: opening
        /// balance, closing balance, establishment name and, when grouping is chosen, the matching
        /// location. The caller guarantees `lista` is non-empty.
        /// </summary>
        private ExtratoBancoHorasDTO MontarExtratoBanco(Funcionario funcionario, IList<BancoDeHoras> lista,
            string campoAgrupar)
        {
            // The company name comes from the establishment's `EST_COD_CGE`; when no establishment
            // is found, the `?? decimal.Zero` fallback looks up the company with id zero.
            var empresa =
                _empresaServico.RetornaPorId(_estabelecimentoServico
                    .RetornarEstabelecimento(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST)?.EST_COD_CGE ??
                                             decimal.Zero);

            var saldoInicial = "";
            // The undated entry carries the opening balance; only the first one counts, and
            // `saldoInicial` stays an empty string if there is none.
            foreach (var banco in lista)
            {
                if (!banco.Data.HasValue)
                {
                    saldoInicial = banco.saldo;
                    break;
                }
            }

            // The closing balance is the last entry's balance, dated or not; with an empty list
            // this index would be -1, which is why `PopularRelatorio` skips employees with no
            // entries.
            var saldoFinal = lista[lista.Count - 1].saldo;

            var extrato = new ExtratoBancoHorasDTO
            {
                Matricula = funcionario.FUN_COD_FUN,
                Estabelecimento = new IdNomeDTO
                {
                    Id = funcionario.FUN_COD_EST,
                    Nome = empresa.CGE_NOME
                },
                Nome = funcionario.FUN_NOME_FUN,
                SaldoAnterior = new HorasDTO(saldoInicial, false),
                SaldoAtual = new HorasDTO(saldoFinal, false)
            };

            // `campoAgrupar` arrives lowercased or empty, so only these three exact values fill a
            // location; any other value leaves all three location fields unset.
            if (!string.IsNullOrWhiteSpace(campoAgrupar))
            {
                switch (campoAgrupar)
                {
                    case "departamento":
                        extrato.Departamento = new IdNomeDTO
                        {
                            Id = funcionario.FUN_COD_DEP,
                            Nome = _localServico.RetornaDescricaoLocal(funcionario.FUN_COD_EMP,
                                TipoLocal.Departamento, funcionario.FUN_COD_DEP)?.Trim()
                        };

                        // Visibility is switched on each time an employee is processed; repeating
                        // it for later employees has the same effect as doing it once.
                        groupHeaderDepartamento.Visible = true;
                        groupFooterDepartamento.Visible = true;
                        break;
                    case "secao":
                        extrato.Secao = new IdNomeDTO
                        {
                            Id = funcionario.FUN_COD_SEC,
                            Nome = _localServico.RetornaDescricaoLocal(funcionario.FUN_COD_EMP,
                                TipoLocal.Secao, funcionario.FUN_COD_SEC)?.Trim()
                        };

                        groupHeaderSecao.Visible = true;
                        groupFooterSecao.Visible = true;
                        break;
                    case "setor":

                        extrato.Setor = new IdNomeDTO
                        {
                            Id = funcionario.FUN_COD_SET,
                            Nome = _localServico.RetornaDescricaoLocal(funcionario.FUN_COD_EMP,
                                TipoLocal.Setor, funcionario.FUN_COD_SET)?.Trim()
                        };

                        groupHeaderSetor.Visible = true;
                        groupFooterSetor.Visible = true;
                        break;
                }
            }

            return extrato;
        }

        /// <summary>
        /// Lazy iterator yielding one detail row per dated entry, so the undated opening-balance
        /// entry never reaches the daily subreport. Each row repeats the employee's keys so the
        /// subreport can filter by establishment and registration.
        /// </summary>
        private IEnumerable<BancoHorasMatriculaDTO> MontarBancoHoras(Funcionario funcionario, IList<BancoDeHoras> lista)
        {
            foreach (var banco in lista)
            {
                if (banco.Data.HasValue)
                    yield return new BancoHorasMatriculaDTO
                    {
                        Matricula = funcionario.FUN_COD_FUN,
                        Estabelecimento = funcionario.FUN_COD_EST,
                        Departamento = funcionario.FUN_COD_DEP,
                        Secao = funcionario.FUN_COD_SEC,
                        Setor = funcionario.FUN_COD_SET,
                        Data = banco.Data.Value,
                        Credito = new HorasDTOCustomizada(banco.CreditoMinutos, true),
                        Debito = new HorasDTOCustomizada(banco.DebitoMinutos, true),
                        Saldo = new HorasDTO(banco.SaldoMinutos, true)
                    };
            }
        }

        /// <summary>
        /// Lazy iterator: the service query runs only when the caller enumerates it, which
        /// `AddRange` does at once. Each situation total gets the employee's keys and hours; only
        /// the location field matching `campoAgrupar` is copied.
        /// </summary>
        private IEnumerable<SituacaoTotalDTO> RetornarSituacoes(Funcionario funcionario, DateTime dataInicial,
            DateTime dataFinal, string campoAgrupar)
        {
            var situacoes = CyvaFenServico.RetornarSituacaoTotalExtrato(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST,
                funcionario.FUN_COD_FUN, dataInicial, dataFinal);

            foreach (var situacao in situacoes)
            {
                var dto = new SituacaoTotalDTO
                {
                    Matricula = funcionario.FUN_COD_FUN,
                    Estabelecimento = funcionario.FUN_COD_EST,
                    Saldo = new HorasDTO(situacao.totalMinutos, true),
                    Codigo = situacao.codigoSituacao,
                    Descricao = situacao.situacaoDescricao
                };

                switch (campoAgrupar)
                {
                    case "departamento":
                        dto.Departamento = funcionario.FUN_COD_DEP;
                        break;
                    case "setor":
                        dto.Setor = funcionario.FUN_COD_SET;
                        break;
                    case "secao":
                        dto.Secao = funcionario.FUN_COD_SEC;
                        break;
                }

                yield return dto;
            }
        }

        /// <summary>
        /// Appends the aggregate rows to the employee rows and returns the same list.
        /// `MontarTotalGeral` finishes enumerating the list and returns a new one before `AddRange`
        /// modifies it, so the list is not changed during enumeration.
        /// </summary>
        private List<SituacaoTotalDTO> MontarListaSituacaoDTO(List<SituacaoTotalDTO> listaSituacoes,
            string campoAgrupar)
        {
            listaSituacoes.AddRange(MontarTotalGeral(listaSituacoes, campoAgrupar));
            return listaSituacoes;
        }

        /// <summary>
        /// For each situation code it keeps up to three aggregate rows: a general one with every
        /// key -1, one per establishment with the location keys -1, and, when grouping is set, one
        /// per grouped location. A matching row absorbs the hours; a missing one is created.
        /// Example: code A, establishment 1, department 5, 2h then 3h, grouping by department. The
        /// first situation creates all three rows; the second matches each of them, so each
        /// receives the 3h through `ValidarSomarSituacao`.
        /// </summary>
        private List<SituacaoTotalDTO> MontarTotalGeral(IEnumerable<SituacaoTotalDTO> listaTotalFuncionario,
            string campoAgrupar)
        {
            var lista = new List<SituacaoTotalDTO>();

            foreach (var situacao in listaTotalFuncionario)
            {
                var adicionar = true;
                var adicionarTotalSecao = true;
                var adicionarTotalDepartamento = true;

                foreach (var total in lista)
                {
                    if (total.Codigo == situacao.Codigo)
                    {
                        // The general row is recognised by establishment -1 and is checked before
                        // the establishment comparison.
                        if (total.Estabelecimento == -1)
                        {
                            ValidarSomarSituacao(situacao, total);
                            adicionar = false;
                        }
                        else if (total.Estabelecimento == situacao.Estabelecimento)
                        {
                            // Within the same establishment, a row with all three location keys -1
                            // is the establishment total, as opposed to a grouped-location row.
                            if (total.Secao == -1 && total.Setor == -1 && total.Departamento == -1)
                            {
                                adicionarTotalSecao = false;
                                ValidarSomarSituacao(situacao, total);
                            }
                            else
                            {
                                switch (campoAgrupar)
                                {
                                    case "departamento":
                                        if (total.Departamento == situacao.Departamento)
                                            adicionarTotalDepartamento = false;
                                        break;
                                    case "setor":
                                        if (total.Setor == situacao.Setor)
                                            adicionarTotalDepartamento = false;
                                        break;
                                    case "secao":
                                        if (total.Secao == situacao.Secao)
                                            adicionarTotalDepartamento = false;
                                        break;
                                    default:
                                        adicionarTotalDepartamento = false;
                                        break;
                                }

                                if (!adicionarTotalDepartamento)
                                {
                                    ValidarSomarSituacao(situacao, total);
                                    // Stops at the first matching location row. For a given code
                                    // and establishment, the general and establishment rows are
                                    // always added no later than any location row, so they have
                                    // been visited by this point.
                                    break;
                                }
                            }
                        }
                    }
                }

                if (adicionar)
                    lista.Add(new SituacaoTotalDTO(situacao)
                    {
                        Matricula = -1,
                        Estabelecimento = -1,
                        Secao = -1,
                        Setor = -1,
                        Departamento = -1
                    });

                if (adicionarTotalSecao)
                    lista.Add(new SituacaoTotalDTO(situacao)
                    {
                        Matricula = -1,
                        Departamento = -1,
                        Setor = -1,
                        Secao = -1
                    });

                // Location rows are made only when grouping is set; the copy keeps only the
                // grouped key and sets the rest to -1, which the footer subreports match with
                // their -1 parameters.
                if (adicionarTotalDepartamento && !string.IsNullOrWhiteSpace(campoAgrupar))
                {
                    var dto = new SituacaoTotalDTO(situacao)
                    {
                        Matricula = -1,
                        Departamento = -1,
                        Setor = -1,
                        Secao = -1,
                    };

                    switch (campoAgrupar)
                    {
                        case "departamento":
                            dto.Departamento = situacao.Departamento;
                            break;
                        case "setor":
                            dto.Setor = situacao.Setor;
                            break;
                        case "secao":
                            dto.Secao = situacao.Secao;
                            break;
                    }

                    lista.Add(dto);
                }
            }

            return lista;
        }

        /// <summary>
        /// Whichever side lacks a description takes the other's, then the situation's hours are
        /// added into the total; both arguments may be modified.
        /// </summary>
        private void ValidarSomarSituacao(SituacaoTotalDTO situacao, SituacaoTotalDTO total)
        {
            if (string.IsNullOrWhiteSpace(total.Descricao))
                total.Descricao = situacao.Descricao;
            else if (string.IsNullOrWhiteSpace(situacao.Descricao))
                situacao.Descricao = total.Descricao;

            // `TotalHoras` is a `TimeSpan`, so the sum is a time addition, e.g. 2h + 3h gives 5h.
            total.Saldo.TotalHoras += situacao.Saldo.TotalHoras;
        }


        /// <summary>
        /// Resolves the period and fills the page header and footer. Dates supplied by the caller
        /// win; a null one is taken from the module's configured period only when both configured
        /// bounds are positive. Resolved dates flow back through `ref` to `PopularRelatorio`.
        /// Example: start given, end null, valid configuration, so the end becomes
        /// `config.DataFinal`.
        /// </summary>
        public bool PopularHeader(decimal codigoEmpresa, string usuario, ref DateTime? dataInicial,
            ref DateTime? dataFinal)
        {
            var empresa = _empresaServico.RetornaPorId(codigoEmpresa);
            var config = CyvaFenServico.RetornarPeriodo(codigoEmpresa, Modulo.BancoHoras);

            if (config != null && config.periodoInicial > decimal.Zero && config.periodoFinal > decimal.Zero)
            {
                dataInicial = dataInicial ?? config.DataInicial;
                dataFinal = dataFinal ?? config.DataFinal;
            }

            // Returns false before any header field is written if either date is still missing or
            // is `DateTime.MinValue`; the caller then stops.
            if (dataInicial == null || dataInicial == DateTime.MinValue || dataFinal == null ||
                dataFinal == DateTime.MinValue)
                return false;

            // When the customisation setting equals "1", the title is replaced by a fixed
            // alternative; otherwise the design-time text is kept.
            CYVAFEN.Value = Config.RetornaValorConfig(AppConfig.CyvafenWebApplicacaoPersonalizado, "wpewebapp_personalizado") == "1"
                ? "BELSADEX"
                : this.CYVAFEN.Value;
            // `ToShortDateString` formats with the current culture, so the period text follows the
            // server's regional settings.
            txtPeriodo.Value = "Período: " + dataInicial.Value.ToShortDateString() + " a " +
                               dataFinal.Value.ToShortDateString();
            txtCodigoNomeEmpresa.Value = empresa.CGE_COD_EMPR + " - " + empresa.CGE_NOME;
            txtVersao.Value = "Versão " + _controleVersaoServico.RetornarVersaoAtual().VER_NUM_VERSAO;
            txtLicenciadoPara.Value = _personalizacaoServico.RetornarLicenciadoPara();
            txtUsuario.Value = usuario;

            return true;
        }

        /// <summary>
        /// Entry point for population. If the period cannot be resolved it returns false and binds
        /// no data. Otherwise it collects per-employee data and binds the main source, the
        /// percentage subreport and the daily subreport, in that order, before returning true.
        /// </summary>
        public bool PopularRelatorio(decimal codigoEmpresa, Usuario usuario, decimal[] matriculas, decimal[] departamentos,
            decimal[] setores, decimal[] secoes, DateTime? dataInicio, DateTime? dataFim, string campoAgrupar)
        {
            if (!PopularHeader(codigoEmpresa, usuario.USU_NOME_USU, ref dataInicio, ref dataFim))
                return false;

            // "Nenhum" means no grouping and becomes empty; any other value is lowercased so it
            // can match the lowercase switch labels used when building rows.
            campoAgrupar = campoAgrupar == "Nenhum" ? string.Empty : campoAgrupar.ToLower();

            var listaSituacoes = new List<SituacaoTotalDTO>();
            var banco = new List<BancoHorasMatriculaDTO>();
            var extrato = new List<ExtratoBancoHorasDTO>();

            var funcionarios = RelatorioHelper.Instance.RetornarFuncionarios(usuario.USU_COD_GAB, codigoEmpresa,
                dataInicio.Value, dataFim.Value, matriculas, departamentos, setores, secoes, null);

            foreach (var funcionario in funcionarios)
            {
                var lista = CyvaFenServico.CalcularBancoDeHoras(funcionario.FUN_COD_EMP, funcionario.FUN_COD_EST,
                    funcionario.FUN_COD_FUN, dataInicio.Value, dataFim.Value);
                // Employees with no bank entries produce no summary, daily or situation rows at
                // all, so they do not appear in the report.
                if (lista.Count > 0)
                {
                    banco.AddRange(MontarBancoHoras(funcionario, lista));
                    extrato.Add(MontarExtratoBanco(funcionario, lista, campoAgrupar));
                    listaSituacoes.AddRange(RetornarSituacoes(funcionario, dataInicio.Value, dataFim.Value, campoAgrupar));
                }
            }

            objectDataSource2.DataSource = extrato;
            // The percentage subreport receives employee rows and aggregate rows in one list; each
            // subreport instance picks its rows through its parameters.
            subReportSaldoPercentual1.DataSource = MontarListaSituacaoDTO(listaSituacoes, campoAgrupar);

            // Keys 0–3 are the left-hand Data/Débito/Crédito/Saldo titles and keys 4–7 the
            // right-hand set, by their positions in the page header.
            subReportSaldoDia1.PopularRelatorio(banco, new Dictionary<int, ReportItem>
            {
                {0, txtDataTitulo},
                {1, txtDebitoTitulo},
                {2, txtCreditoTitulo},
                {3, txtSaldoTitulo},
                {4, txtDataTitulo2},
                {5, txtDebitoTitulo2},
                {6, txtCreditoTitulo2},
                {7, txtSaldoTitulo2}
            }, null);

            return true;
        }

        /// <summary>
        /// Designer-style layout. It nests five groups (establishment, department, sector, section,
        /// registration), each sorted ascending by its key, and starts the department, sector and
        /// section sections hidden. Each percentage subreport gets its parameters here: the report
        /// footer passes -1 for everything to reach the general rows, and establishment footers
        /// pass their id with -1 elsewhere. Balance boxes turn red when the summed hours are
        /// negative.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.InstanceReportSource instanceReportSource1 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.InstanceReportSource instanceReportSource2 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.InstanceReportSource instanceReportSource3 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.FormattingRule formattingRule3 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.InstanceReportSource instanceReportSource4 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.FormattingRule formattingRule4 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Drawing.FormattingRule formattingRule5 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.InstanceReportSource instanceReportSource5 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.FormattingRule formattingRule6 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.InstanceReportSource instanceReportSource6 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.InstanceReportSource instanceReportSource7 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.FormattingRule formattingRule7 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Group group1 = new Telerik.Reporting.Group();
            Telerik.Reporting.Group group2 = new Telerik.Reporting.Group();
            Telerik.Reporting.Group group3 = new Telerik.Reporting.Group();
            Telerik.Reporting.Group group4 = new Telerik.Reporting.Group();
            Telerik.Reporting.Group group5 = new Telerik.Reporting.Group();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.subReportSaldoPercentual1 = new SubReportSaldoPercentual();
            this.subReportSaldoDia1 = new SubReportSaldoDia();
            this.groupFooterEstabelecimento = new Telerik.Reporting.GroupFooterSection();
            this.textBox22 = new Telerik.Reporting.TextBox();
            this.textBox20 = new Telerik.Reporting.TextBox();
            this.subReport3 = new Telerik.Reporting.SubReport();
            this.textBox24 = new Telerik.Reporting.TextBox();
            this.groupHeaderEstabelecimento = new Telerik.Reporting.GroupHeaderSection();
            this.textBox28 = new Telerik.Reporting.TextBox();
            this.textBox33 = new Telerik.Reporting.TextBox();
            this.textBox27 = new Telerik.Reporting.TextBox();
            this.groupFooterDepartamento = new Telerik.Reporting.GroupFooterSection();
            this.textBox6 = new Telerik.Reporting.TextBox();
            this.textBox2 = new Telerik.Reporting.TextBox();
            this.subReport5 = new Telerik.Reporting.SubReport();
            this.textBox1 = new Telerik.Reporting.TextBox();
            this.groupHeaderDepartamento = new Telerik.Reporting.GroupHeaderSection();
            this.textBox31 = new Telerik.Reporting.TextBox();
            this.textBox30 = new Telerik.Reporting.TextBox();
            this.textBox29 = new Telerik.Reporting.TextBox();
            this.groupFooterSetor = new Telerik.Reporting.GroupFooterSection();
            this.textBox9 = new Telerik.Reporting.TextBox();
            this.textBox8 = new Telerik.Reporting.TextBox();
            this.subReport6 = new Telerik.Reporting.SubReport();
            this.textBox7 = new Telerik.Reporting.TextBox();
            this.groupHeaderSetor = new Telerik.Reporting.GroupHeaderSection();
            this.textBox35 = new Telerik.Reporting.TextBox();
            this.textBox34 = new Telerik.Reporting.TextBox();
            this.textBox32 = new Telerik.Reporting.TextBox();
            this.groupFooterSecao = new Telerik.Reporting.GroupFooterSection();
            this.textBox26 = new Telerik.Reporting.TextBox();
            this.textBox12 = new Telerik.Reporting.TextBox();
            this.subReport7 = new Telerik.Reporting.SubReport();
            this.textBox11 = new Telerik.Reporting.TextBox();
            this.groupHeaderSecao = new Telerik.Reporting.GroupHeaderSection();
            this.textBox38 = new Telerik.Reporting.TextBox();
            this.textBox37 = new Telerik.Reporting.TextBox();
            this.textBox36 = new Telerik.Reporting.TextBox();
            this.groupFooterSection = new Telerik.Reporting.GroupFooterSection();
            this.textBox21 = new Telerik.Reporting.TextBox();
            this.textBox17 = new Telerik.Reporting.TextBox();
            this.textBox18 = new Telerik.Reporting.TextBox();
            this.subReport1 = new Telerik.Reporting.SubReport();
            this.groupHeaderMatricula = new Telerik.Reporting.GroupHeaderSection();
            this.shape3 = new Telerik.Reporting.Shape();
            this.txtFuncionario = new Telerik.Reporting.TextBox();
            this.textBox13 = new Telerik.Reporting.TextBox();
            this.textBox14 = new Telerik.Reporting.TextBox();
            this.textBox15 = new Telerik.Reporting.TextBox();
            this.textBox16 = new Telerik.Reporting.TextBox();
            this.pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            this.shape2 = new Telerik.Reporting.Shape();
            this.txtDataTitulo = new Telerik.Reporting.TextBox();
            this.txtDebitoTitulo = new Telerik.Reporting.TextBox();
            this.txtCreditoTitulo = new Telerik.Reporting.TextBox();
            this.txtDebitoTitulo2 = new Telerik.Reporting.TextBox();
            this.txtCreditoTitulo2 = new Telerik.Reporting.TextBox();
            this.txtSaldoTitulo2 = new Telerik.Reporting.TextBox();
            this.txtDataTitulo2 = new Telerik.Reporting.TextBox();
            this.txtSaldoTitulo = new Telerik.Reporting.TextBox();
            this.CYVAFEN = new Telerik.Reporting.TextBox();
            this.textBox5 = new Telerik.Reporting.TextBox();
            this.txtCodigoNomeEmpresa = new Telerik.Reporting.TextBox();
            this.txtPeriodo = new Telerik.Reporting.TextBox();
            this.txtPagina = new Telerik.Reporting.TextBox();
            this.txtDataHoraEmissao = new Telerik.Reporting.TextBox();
            this.txtVersao = new Telerik.Reporting.TextBox();
            this.textBox19 = new Telerik.Reporting.TextBox();
            this.detail = new Telerik.Reporting.DetailSection();
            this.subReport2 = new Telerik.Reporting.SubReport();
            this.pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            this.textBox3 = new Telerik.Reporting.TextBox();
            this.txtUsuario = new Telerik.Reporting.TextBox();
            this.textBox10 = new Telerik.Reporting.TextBox();
            this.txtLicenciadoPara = new Telerik.Reporting.TextBox();
            this.shape4 = new Telerik.Reporting.Shape();
            this.reportFooterSection1 = new Telerik.Reporting.ReportFooterSection();
            this.textBox4 = new Telerik.Reporting.TextBox();
            this.textBox23 = new Telerik.Reporting.TextBox();
            this.subReport4 = new Telerik.Reporting.SubReport();
            this.textBox25 = new Telerik.Reporting.TextBox();
            this.objectDataSource2 = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(this.subReportSaldoPercentual1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subReportSaldoDia1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // subReportSaldoPercentual1
            // 
            this.subReportSaldoPercentual1.Name = "SubReportSaldoPercentual";
            // 
            // subReportSaldoDia1
            // 
            this.subReportSaldoDia1.Name = "SubReportSaldoDia";
            // 
            // groupFooterEstabelecimento
            // 
            this.groupFooterEstabelecimento.Height = Unit.Inch(0.3149600625038147D);
            this.groupFooterEstabelecimento.Items.AddRange(new ReportItemBase[] {
            this.textBox22,
            this.textBox20,
            this.subReport3,
            this.textBox24});
            this.groupFooterEstabelecimento.Name = "groupFooterEstabelecimento";
            // 
            // textBox22
            // 
            this.textBox22.Anchoring = AnchoringStyles.Top;
            this.textBox22.Location = new PointU(Unit.Cm(6.400000095367432D), Unit.Inch(0.0620897077023983D));
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new SizeU(Unit.Cm(5.500000476837158D), Unit.Cm(0.30000004172325134D));
            this.textBox22.Style.Font.Bold = true;
            this.textBox22.Style.Font.Size = Unit.Point(8D);
            this.textBox22.Style.TextAlign = HorizontalAlign.Right;
            this.textBox22.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox22.Value = "Saldo Estabelecimento por Percentual:";
            // 
            // textBox20
            // 
            this.textBox20.Anchoring = AnchoringStyles.Top;
            this.textBox20.Location = new PointU(Unit.Cm(0.923125147819519D), Unit.Inch(0.0620897077023983D));
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new SizeU(Unit.Cm(2.8387441635131836D), Unit.Cm(0.30000004172325134D));
            this.textBox20.Style.Font.Bold = true;
            this.textBox20.Style.Font.Size = Unit.Point(8D);
            this.textBox20.Style.TextAlign = HorizontalAlign.Right;
            this.textBox20.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox20.Value = "Saldo Atual Estab.:\r\n";
            // 
            // subReport3
            // 
            this.subReport3.Anchoring = AnchoringStyles.Top;
            this.subReport3.Location = new PointU(Unit.Cm(12.009166717529297D), Unit.Inch(0.0620897077023983D));
            this.subReport3.Name = "subReport3";
            instanceReportSource1.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "= Fields.Estabelecimento.Id"));
            instanceReportSource1.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "=-1"));
            instanceReportSource1.Parameters.Add(new Telerik.Reporting.Parameter("Departamento", "=-1"));
            instanceReportSource1.Parameters.Add(new Telerik.Reporting.Parameter("Setor", "=-1"));
            instanceReportSource1.Parameters.Add(new Telerik.Reporting.Parameter("Secao", "=-1"));
            instanceReportSource1.ReportDocument = this.subReportSaldoPercentual1;
            this.subReport3.ReportSource = instanceReportSource1;
            this.subReport3.Size = new SizeU(Unit.Cm(7.299999713897705D), Unit.Cm(0.5000001788139343D));
            // 
            // textBox24
            // 
            this.textBox24.Anchoring = AnchoringStyles.Top;
            formattingRule1.Filters.Add(new Telerik.Reporting.Filter("= Sum(Fields.SaldoAtual.TotalHoras.TotalHours)", FilterOperator.LessThan, "0"));
            formattingRule1.Style.Color = System.Drawing.Color.Red;
            formattingRule1.Style.Font.Size = Unit.Point(8D);
            formattingRule1.Style.TextAlign = HorizontalAlign.Right;
            formattingRule1.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox24.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule1});
            this.textBox24.Location = new PointU(Unit.Cm(4.071666717529297D), Unit.Inch(0.0620897077023983D));
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new SizeU(Unit.Cm(1.3329230546951294D), Unit.Cm(0.30000004172325134D));
            this.textBox24.Style.Color = System.Drawing.Color.Blue;
            this.textBox24.Style.Font.Size = Unit.Point(8D);
            this.textBox24.Style.TextAlign = HorizontalAlign.Right;
            this.textBox24.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox24.Value = "= RetornarFormatoExibicao.RetornarFormatoExibicao(Sum(Fields.SaldoAtual.TotalHoras))";
            // 
            // groupHeaderEstabelecimento
            // 
            this.groupHeaderEstabelecimento.Height = Unit.Inch(0.1980019211769104D);
            this.groupHeaderEstabelecimento.Items.AddRange(new ReportItemBase[] {
            this.textBox28,
            this.textBox33,
            this.textBox27});
            this.groupHeaderEstabelecimento.Name = "groupHeaderEstabelecimento";
            this.groupHeaderEstabelecimento.Style.BackgroundColor = System.Drawing.Color.LightGray;
            // 
            // textBox28
            // 
            this.textBox28.Location = new PointU(Unit.Cm(4.018750190734863D), Unit.Cm(0D));
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new SizeU(Unit.Cm(1.761356234550476D), Unit.Cm(0.5029248595237732D));
            this.textBox28.Style.Font.Size = Unit.Point(8D);
            this.textBox28.Style.TextAlign = HorizontalAlign.Right;
            this.textBox28.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox28.Value = "= Fields.Estabelecimento.Id";
            // 
            // textBox33
            // 
            this.textBox33.Location = new PointU(Unit.Cm(0.923125147819519D), Unit.Cm(0D));
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new SizeU(Unit.Cm(2.6000001430511475D), Unit.Cm(0.5029248595237732D));
            this.textBox33.Style.Font.Size = Unit.Point(8D);
            this.textBox33.Style.TextAlign = HorizontalAlign.Right;
            this.textBox33.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox33.Value = "Estabelecimento:";
            // 
            // textBox27
            // 
            this.textBox27.Location = new PointU(Unit.Cm(7.220208168029785D), Unit.Cm(0D));
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new SizeU(Unit.Cm(8.415668487548828D), Unit.Cm(0.5029248595237732D));
            this.textBox27.Style.Font.Size = Unit.Point(8D);
            this.textBox27.Style.TextAlign = HorizontalAlign.Left;
            this.textBox27.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox27.Value = "= Fields.Estabelecimento.Nome";
            // 
            // groupFooterDepartamento
            // 
            this.groupFooterDepartamento.Height = Unit.Inch(0.3149604797363281D);
            this.groupFooterDepartamento.Items.AddRange(new ReportItemBase[] {
            this.textBox6,
            this.textBox2,
            this.subReport5,
            this.textBox1});
            this.groupFooterDepartamento.Name = "groupFooterDepartamento";
            this.groupFooterDepartamento.Style.Visible = false;
            // 
            // textBox6
            // 
            this.textBox6.Anchoring = AnchoringStyles.Top;
            this.textBox6.Location = new PointU(Unit.Cm(6.400000095367432D), Unit.Inch(0.07874001562595367D));
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new SizeU(Unit.Cm(5.500000476837158D), Unit.Cm(0.30000004172325134D));
            this.textBox6.Style.Font.Bold = true;
            this.textBox6.Style.Font.Size = Unit.Point(8D);
            this.textBox6.Style.TextAlign = HorizontalAlign.Right;
            this.textBox6.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox6.Value = "Saldo Departamento por Percentual:";
            // 
            // textBox2
            // 
            this.textBox2.Anchoring = AnchoringStyles.Top;
            this.textBox2.Location = new PointU(Unit.Cm(0.923125147819519D), Unit.Inch(0.07874001562595367D));
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new SizeU(Unit.Cm(2.8387441635131836D), Unit.Cm(0.30000004172325134D));
            this.textBox2.Style.Font.Bold = true;
            this.textBox2.Style.Font.Size = Unit.Point(8D);
            this.textBox2.Style.TextAlign = HorizontalAlign.Right;
            this.textBox2.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox2.Value = "Saldo Atual Dept.:\r\n";
            // 
            // subReport5
            // 
            this.subReport5.Anchoring = AnchoringStyles.Top;
            this.subReport5.Location = new PointU(Unit.Cm(12.009166717529297D), Unit.Inch(0.07874001562595367D));
            this.subReport5.Name = "subReport5";
            instanceReportSource2.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "= Fields.Estabelecimento.Id"));
            instanceReportSource2.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "=-1"));
            instanceReportSource2.Parameters.Add(new Telerik.Reporting.Parameter("Departamento", "= Fields.Departamento.Id"));
            instanceReportSource2.Parameters.Add(new Telerik.Reporting.Parameter("Setor", "=-1"));
            instanceReportSource2.Parameters.Add(new Telerik.Reporting.Parameter("Secao", "=-1"));
            instanceReportSource2.ReportDocument = this.subReportSaldoPercentual1;
            this.subReport5.ReportSource = instanceReportSource2;
            this.subReport5.Size = new SizeU(Unit.Cm(7.299999713897705D), Unit.Cm(0.5000001788139343D));
            // 
            // textBox1
            // 
            this.textBox1.Anchoring = AnchoringStyles.Top;
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("= Sum(Fields.SaldoAtual.TotalHoras.TotalHours)", FilterOperator.LessThan, "0"));
            formattingRule2.Style.Color = System.Drawing.Color.Red;
            formattingRule2.Style.Font.Size = Unit.Point(8D);
            formattingRule2.Style.TextAlign = HorizontalAlign.Right;
            formattingRule2.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox1.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule2});
            this.textBox1.Location = new PointU(Unit.Cm(4.071666717529297D), Unit.Inch(0.07874001562595367D));
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new SizeU(Unit.Cm(1.3329230546951294D), Unit.Cm(0.30000004172325134D));
            this.textBox1.Style.Color = System.Drawing.Color.Blue;
            this.textBox1.Style.Font.Size = Unit.Point(8D);
            this.textBox1.Style.TextAlign = HorizontalAlign.Right;
            this.textBox1.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox1.Value = "= RetornarFormatoExibicao.RetornarFormatoExibicao(Sum(Fields.SaldoAtual.TotalHoras))";
            // 
            // groupHeaderDepartamento
            // 
            this.groupHeaderDepartamento.Height = Unit.Inch(0.1980019211769104D);
            this.groupHeaderDepartamento.Items.AddRange(new ReportItemBase[] {
            this.textBox31,
            this.textBox30,
            this.textBox29});
            this.groupHeaderDepartamento.Name = "groupHeaderDepartamento";
            this.groupHeaderDepartamento.Style.BackgroundColor = System.Drawing.Color.LightGray;
            this.groupHeaderDepartamento.Style.Visible = false;
            // 
            // textBox31
            // 
            this.textBox31.Location = new PointU(Unit.Cm(4.018750190734863D), Unit.Cm(0D));
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new SizeU(Unit.Cm(1.761356234550476D), Unit.Cm(0.5029248595237732D));
            this.textBox31.Style.Font.Size = Unit.Point(8D);
            this.textBox31.Style.TextAlign = HorizontalAlign.Right;
            this.textBox31.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox31.Value = "= Fields.Departamento.Id";
            // 
            // textBox30
            // 
            this.textBox30.Location = new PointU(Unit.Cm(0.923125147819519D), Unit.Cm(0D));
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new SizeU(Unit.Cm(2.6000001430511475D), Unit.Cm(0.5029248595237732D));
            this.textBox30.Style.Font.Size = Unit.Point(8D);
            this.textBox30.Style.TextAlign = HorizontalAlign.Right;
            this.textBox30.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox30.Value = "Departamento:";
            // 
            // textBox29
            // 
            this.textBox29.Location = new PointU(Unit.Cm(7.220208168029785D), Unit.Cm(0D));
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new SizeU(Unit.Cm(8.415668487548828D), Unit.Cm(0.5029248595237732D));
            this.textBox29.Style.Font.Size = Unit.Point(8D);
            this.textBox29.Style.TextAlign = HorizontalAlign.Left;
            this.textBox29.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox29.Value = "= Fields.Departamento.Nome";
            // 
            // groupFooterSetor
            // 
            this.groupFooterSetor.Height = Unit.Inch(0.31496089696884155D);
            this.groupFooterSetor.Items.AddRange(new ReportItemBase[] {
            this.textBox9,
            this.textBox8,
            this.subReport6,
            this.textBox7});
            this.groupFooterSetor.Name = "groupFooterSetor";
            this.groupFooterSetor.Style.Visible = false;
            // 
            // textBox9
            // 
            this.textBox9.Anchoring = AnchoringStyles.Top;
            this.textBox9.Location = new PointU(Unit.Cm(6.400001049041748D), Unit.Inch(0.0787404403090477D));
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new SizeU(Unit.Cm(5.500000476837158D), Unit.Cm(0.30000004172325134D));
            this.textBox9.Style.Font.Bold = true;
            this.textBox9.Style.Font.Size = Unit.Point(8D);
            this.textBox9.Style.TextAlign = HorizontalAlign.Right;
            this.textBox9.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox9.Value = "Saldo Setor por Percentual:";
            // 
            // textBox8
            // 
            this.textBox8.Anchoring = AnchoringStyles.Top;
            this.textBox8.Location = new PointU(Unit.Cm(0.923126220703125D), Unit.Inch(0.0787404403090477D));
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new SizeU(Unit.Cm(2.8387441635131836D), Unit.Cm(0.30000004172325134D));
            this.textBox8.Style.Font.Bold = true;
            this.textBox8.Style.Font.Size = Unit.Point(8D);
            this.textBox8.Style.TextAlign = HorizontalAlign.Right;
            this.textBox8.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox8.Value = "Saldo Atual Setor:\r\n";
            // 
            // subReport6
            // 
            this.subReport6.Anchoring = AnchoringStyles.Top;
            this.subReport6.Location = new PointU(Unit.Cm(12.009167671203613D), Unit.Inch(0.0787404403090477D));
            this.subReport6.Name = "subReport6";
            instanceReportSource3.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "= Fields.Estabelecimento.Id"));
            instanceReportSource3.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "=-1"));
            instanceReportSource3.Parameters.Add(new Telerik.Reporting.Parameter("Setor", "= Fields.Setor.Id"));
            instanceReportSource3.Parameters.Add(new Telerik.Reporting.Parameter("Departamento", "=-1"));
            instanceReportSource3.Parameters.Add(new Telerik.Reporting.Parameter("Secao", "=-1"));
            instanceReportSource3.ReportDocument = this.subReportSaldoPercentual1;
            this.subReport6.ReportSource = instanceReportSource3;
            this.subReport6.Size = new SizeU(Unit.Cm(7.299999713897705D), Unit.Cm(0.5000001788139343D));
            // 
            // textBox7
            // 
            this.textBox7.Anchoring = AnchoringStyles.Top;
            formattingRule3.Filters.Add(new Telerik.Reporting.Filter("= Sum(Fields.SaldoAtual.TotalHoras.TotalHours)", FilterOperator.LessThan, "0"));
            formattingRule3.Style.Color = System.Drawing.Color.Red;
            formattingRule3.Style.Font.Size = Unit.Point(8D);
            formattingRule3.Style.TextAlign = HorizontalAlign.Right;
            formattingRule3.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox7.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule3});
            this.textBox7.Location = new PointU(Unit.Cm(4.071667671203613D), Unit.Inch(0.0787404403090477D));
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new SizeU(Unit.Cm(1.3329230546951294D), Unit.Cm(0.30000004172325134D));
            this.textBox7.Style.Color = System.Drawing.Color.Blue;
            this.textBox7.Style.Font.Size = Unit.Point(8D);
            this.textBox7.Style.TextAlign = HorizontalAlign.Right;
            this.textBox7.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox7.Value = "= RetornarFormatoExibicao.RetornarFormatoExibicao(Sum(Fields.SaldoAtual.TotalHoras))";
            // 
            // groupHeaderSetor
            // 
            this.groupHeaderSetor.Height = Unit.Inch(0.19808076322078705D);
            this.groupHeaderSetor.Items.AddRange(new ReportItemBase[] {
            this.textBox35,
            this.textBox34,
            this.textBox32});
            this.groupHeaderSetor.Name = "groupHeaderSetor";
            this.groupHeaderSetor.Style.BackgroundColor = System.Drawing.Color.LightGray;
            this.groupHeaderSetor.Style.Visible = false;
            // 
            // textBox35
            // 
            this.textBox35.Location = new PointU(Unit.Cm(4.01875114440918D), Unit.Cm(0.00020024616969749331D));
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new SizeU(Unit.Cm(1.761356234550476D), Unit.Cm(0.5029248595237732D));
            this.textBox35.Style.Font.Size = Unit.Point(8D);
            this.textBox35.Style.TextAlign = HorizontalAlign.Right;
            this.textBox35.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox35.Value = "= Fields.Setor.Id";
            // 
            // textBox34
            // 
            this.textBox34.Location = new PointU(Unit.Cm(0.923126220703125D), Unit.Cm(0.00020024616969749331D));
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new SizeU(Unit.Cm(2.6000001430511475D), Unit.Cm(0.5029248595237732D));
            this.textBox34.Style.Font.Size = Unit.Point(8D);
            this.textBox34.Style.TextAlign = HorizontalAlign.Right;
            this.textBox34.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox34.Value = "Setor:";
            // 
            // textBox32
            // 
            this.textBox32.Location = new PointU(Unit.Cm(7.22020959854126D), Unit.Cm(0.00020024616969749331D));
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new SizeU(Unit.Cm(8.415668487548828D), Unit.Cm(0.5029248595237732D));
            this.textBox32.Style.Font.Size = Unit.Point(8D);
            this.textBox32.Style.TextAlign = HorizontalAlign.Left;
            this.textBox32.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox32.Value = "= Fields.Setor.Nome";
            // 
            // groupFooterSecao
            // 
            this.groupFooterSecao.Height = Unit.Inch(0.30618414282798767D);
            this.groupFooterSecao.Items.AddRange(new ReportItemBase[] {
            this.textBox26,
            this.textBox12,
            this.subReport7,
            this.textBox11});
            this.groupFooterSecao.Name = "groupFooterSecao";
            this.groupFooterSecao.Style.Visible = false;
            // 
            // textBox26
            // 
            this.textBox26.Anchoring = AnchoringStyles.Top;
            this.textBox26.Location = new PointU(Unit.Cm(6.400001049041748D), Unit.Inch(0.06996366381645203D));
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new SizeU(Unit.Cm(5.500000476837158D), Unit.Cm(0.30000004172325134D));
            this.textBox26.Style.Font.Bold = true;
            this.textBox26.Style.Font.Size = Unit.Point(8D);
            this.textBox26.Style.TextAlign = HorizontalAlign.Right;
            this.textBox26.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox26.Value = "Saldo Seção por Percentual:";
            // 
            // textBox12
            // 
            this.textBox12.Anchoring = AnchoringStyles.Top;
            this.textBox12.Location = new PointU(Unit.Cm(0.923126220703125D), Unit.Inch(0.06996366381645203D));
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new SizeU(Unit.Cm(2.8387441635131836D), Unit.Cm(0.30000004172325134D));
            this.textBox12.Style.Font.Bold = true;
            this.textBox12.Style.Font.Size = Unit.Point(8D);
            this.textBox12.Style.TextAlign = HorizontalAlign.Right;
            this.textBox12.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox12.Value = "Saldo Atual Seção:\r\n";
            // 
            // subReport7
            // 
            this.subReport7.Anchoring = AnchoringStyles.Top;
            this.subReport7.Location = new PointU(Unit.Cm(12.009167671203613D), Unit.Inch(0.06996366381645203D));
            this.subReport7.Name = "subReport7";
            instanceReportSource4.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "= Fields.Estabelecimento.Id"));
            instanceReportSource4.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "=-1"));
            instanceReportSource4.Parameters.Add(new Telerik.Reporting.Parameter("Departamento", "=-1"));
            instanceReportSource4.Parameters.Add(new Telerik.Reporting.Parameter("Setor", "=-1"));
            instanceReportSource4.Parameters.Add(new Telerik.Reporting.Parameter("Secao", "= Fields.Secao.Id"));
            instanceReportSource4.ReportDocument = this.subReportSaldoPercentual1;
            this.subReport7.ReportSource = instanceReportSource4;
            this.subReport7.Size = new SizeU(Unit.Cm(7.299999713897705D), Unit.Cm(0.5000001788139343D));
            // 
            // textBox11
            // 
            this.textBox11.Anchoring = AnchoringStyles.Top;
            formattingRule4.Filters.Add(new Telerik.Reporting.Filter("= Sum(Fields.SaldoAtual.TotalHoras.TotalHours)", FilterOperator.LessThan, "0"));
            formattingRule4.Style.Color = System.Drawing.Color.Red;
            formattingRule4.Style.Font.Size = Unit.Point(8D);
            formattingRule4.Style.TextAlign = HorizontalAlign.Right;
            formattingRule4.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox11.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule4});
            this.textBox11.Location = new PointU(Unit.Cm(4.071667671203613D), Unit.Inch(0.06996366381645203D));
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new SizeU(Unit.Cm(1.3329230546951294D), Unit.Cm(0.30000004172325134D));
            this.textBox11.Style.Color = System.Drawing.Color.Blue;
            this.textBox11.Style.Font.Size = Unit.Point(8D);
            this.textBox11.Style.TextAlign = HorizontalAlign.Right;
            this.textBox11.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox11.Value = "= RetornarFormatoExibicao.RetornarFormatoExibicao(Sum(Fields.SaldoAtual.TotalHoras))";
            // 
            // groupHeaderSecao
            // 
            this.groupHeaderSecao.Height = Unit.Inch(0.19808059930801392D);
            this.groupHeaderSecao.Items.AddRange(new ReportItemBase[] {
            this.textBox38,
            this.textBox37,
            this.textBox36});
            this.groupHeaderSecao.Name = "groupHeaderSecao";
            this.groupHeaderSecao.Style.BackgroundColor = System.Drawing.Color.LightGray;
            this.groupHeaderSecao.Style.Visible = false;
            // 
            // textBox38
            // 
            this.textBox38.Location = new PointU(Unit.Cm(4.01875114440918D), Unit.Cm(0.0001998424413613975D));
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new SizeU(Unit.Cm(1.761356234550476D), Unit.Cm(0.5029248595237732D));
            this.textBox38.Style.Font.Size = Unit.Point(8D);
            this.textBox38.Style.TextAlign = HorizontalAlign.Right;
            this.textBox38.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox38.Value = "= Fields.Secao.Id";
            // 
            // textBox37
            // 
            this.textBox37.Location = new PointU(Unit.Cm(0.923126220703125D), Unit.Cm(0.0001998424413613975D));
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new SizeU(Unit.Cm(2.6000001430511475D), Unit.Cm(0.5029248595237732D));
            this.textBox37.Style.Font.Size = Unit.Point(8D);
            this.textBox37.Style.TextAlign = HorizontalAlign.Right;
            this.textBox37.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox37.Value = "Seção:";
            // 
            // textBox36
            // 
            this.textBox36.Location = new PointU(Unit.Cm(7.22020959854126D), Unit.Cm(0.0001998424413613975D));
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new SizeU(Unit.Cm(8.415668487548828D), Unit.Cm(0.5029248595237732D));
            this.textBox36.Style.Font.Size = Unit.Point(8D);
            this.textBox36.Style.TextAlign = HorizontalAlign.Left;
            this.textBox36.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox36.Value = "= Fields.Secao.Nome";
            // 
            // groupFooterSection
            // 
            this.groupFooterSection.Height = Unit.Cm(0.7000007033348083D);
            this.groupFooterSection.Items.AddRange(new ReportItemBase[] {
            this.textBox21,
            this.textBox17,
            this.textBox18,
            this.subReport1});
            this.groupFooterSection.Name = "groupFooterSection";
            // 
            // textBox21
            // 
            this.textBox21.Location = new PointU(Unit.Cm(7.09999942779541D), Unit.Cm(0.20000043511390686D));
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new SizeU(Unit.Cm(4.8000006675720215D), Unit.Cm(0.30000004172325134D));
            this.textBox21.Style.Font.Bold = true;
            this.textBox21.Style.Font.Size = Unit.Point(8D);
            this.textBox21.Style.TextAlign = HorizontalAlign.Right;
            this.textBox21.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox21.Value = "Saldo Funcionário por Percentual:";
            // 
            // textBox17
            // 
            formattingRule5.Filters.Add(new Telerik.Reporting.Filter("= Fields.SaldoAtual.TotalHoras.TotalHours", FilterOperator.LessThan, "0"));
            formattingRule5.Style.Color = System.Drawing.Color.Red;
            formattingRule5.Style.Font.Size = Unit.Point(8D);
            formattingRule5.Style.TextAlign = HorizontalAlign.Right;
            formattingRule5.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox17.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule5});
            this.textBox17.Location = new PointU(Unit.Cm(4.057291030883789D), Unit.Cm(0.20000043511390686D));
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new SizeU(Unit.Cm(1.3427093029022217D), Unit.Cm(0.30000004172325134D));
            this.textBox17.Style.Color = System.Drawing.Color.Blue;
            this.textBox17.Style.Font.Size = Unit.Point(8D);
            this.textBox17.Style.TextAlign = HorizontalAlign.Right;
            this.textBox17.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox17.Value = "= Fields.SaldoAtual.TotalHorasExibicao";
            // 
            // textBox18
            // 
            this.textBox18.Location = new PointU(Unit.Cm(1.7289577722549438D), Unit.Cm(0.20000043511390686D));
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new SizeU(Unit.Cm(2.000000238418579D), Unit.Cm(0.30000004172325134D));
            this.textBox18.Style.Font.Bold = true;
            this.textBox18.Style.Font.Size = Unit.Point(8D);
            this.textBox18.Style.TextAlign = HorizontalAlign.Right;
            this.textBox18.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox18.Value = "Saldo atual:";
            // 
            // subReport1
            // 
            this.subReport1.Location = new PointU(Unit.Cm(11.994791030883789D), Unit.Cm(0.20000043511390686D));
            this.subReport1.Name = "subReport1";
            instanceReportSource5.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "= Fields.Matricula"));
            instanceReportSource5.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "= Fields.Estabelecimento.Id"));
            instanceReportSource5.Parameters.Add(new Telerik.Reporting.Parameter("Departamento", "= Fields.Departamento.Id"));
            instanceReportSource5.Parameters.Add(new Telerik.Reporting.Parameter("Setor", "= Fields.Setor.Id"));
            instanceReportSource5.Parameters.Add(new Telerik.Reporting.Parameter("Secao", "= Fields.Secao.Id"));
            instanceReportSource5.ReportDocument = this.subReportSaldoPercentual1;
            this.subReport1.ReportSource = instanceReportSource5;
            this.subReport1.Size = new SizeU(Unit.Cm(7.299999713897705D), Unit.Cm(0.5000001788139343D));
            // 
            // groupHeaderMatricula
            // 
            this.groupHeaderMatricula.Height = Unit.Cm(1.1298998594284058D);
            this.groupHeaderMatricula.Items.AddRange(new ReportItemBase[] {
            this.shape3,
            this.txtFuncionario,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16});
            this.groupHeaderMatricula.Name = "groupHeaderMatricula";
            this.groupHeaderMatricula.PageBreak = PageBreak.None;
            this.groupHeaderMatricula.Style.Visible = true;
            // 
            // shape3
            // 
            this.shape3.Docking = DockingStyle.Top;
            this.shape3.Location = new PointU(Unit.Cm(0D), Unit.Cm(0D));
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape3.Size = new SizeU(Unit.Cm(19.919904708862305D), Unit.Cm(0.13229165971279144D));
            this.shape3.Stretch = true;
            this.shape3.Style.BorderWidth.Default = Unit.Pixel(1D);
            this.shape3.Style.Color = System.Drawing.Color.Black;
            this.shape3.Style.LineColor = System.Drawing.Color.Black;
            this.shape3.Style.LineWidth = Unit.Pixel(1D);
            this.shape3.Style.VerticalAlign = VerticalAlign.Middle;
            // 
            // txtFuncionario
            // 
            this.txtFuncionario.Anchoring = AnchoringStyles.Top;
            this.txtFuncionario.Location = new PointU(Unit.Cm(8.100000381469727D), Unit.Cm(0.26468372344970703D));
            this.txtFuncionario.Name = "txtFuncionario";
            this.txtFuncionario.Size = new SizeU(Unit.Cm(6.3105244636535645D), Unit.Cm(0.2998999357223511D));
            this.txtFuncionario.Style.Font.Bold = true;
            this.txtFuncionario.Style.Font.Size = Unit.Point(8D);
            this.txtFuncionario.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtFuncionario.Value = "= Fields.Nome";
            // 
            // textBox13
            // 
            this.textBox13.Anchoring = AnchoringStyles.Top;
            this.textBox13.Location = new PointU(Unit.Cm(6.900000095367432D), Unit.Cm(0.26468345522880554D));
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new SizeU(Unit.Cm(1.0000001192092896D), Unit.Cm(0.2998999357223511D));
            this.textBox13.Style.Font.Bold = true;
            this.textBox13.Style.Font.Size = Unit.Point(8D);
            this.textBox13.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox13.Value = "= Fields.Matricula";
            // 
            // textBox14
            // 
            this.textBox14.Anchoring = AnchoringStyles.Top;
            this.textBox14.Location = new PointU(Unit.Cm(3.889475107192993D), Unit.Cm(0.26458385586738586D));
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new SizeU(Unit.Cm(1.899999976158142D), Unit.Cm(0.2998999357223511D));
            this.textBox14.Style.Font.Bold = true;
            this.textBox14.Style.Font.Size = Unit.Point(8D);
            this.textBox14.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox14.Value = "Funcionário:";
            // 
            // textBox15
            // 
            this.textBox15.Anchoring = AnchoringStyles.Top;
            this.textBox15.Location = new PointU(Unit.Cm(1.7387439012527466D), Unit.Cm(0.6645841598510742D));
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new SizeU(Unit.Cm(2.000000238418579D), Unit.Cm(0.30000004172325134D));
            this.textBox15.Style.Font.Bold = false;
            this.textBox15.Style.Font.Size = Unit.Point(8D);
            this.textBox15.Style.TextAlign = HorizontalAlign.Right;
            this.textBox15.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox15.Value = "Saldo anterior:";
            // 
            // textBox16
            // 
            this.textBox16.Anchoring = AnchoringStyles.Top;
            formattingRule6.Filters.Add(new Telerik.Reporting.Filter("= Fields.SaldoAnterior.TotalHoras.TotalHours", FilterOperator.LessThan, "0"));
            formattingRule6.Style.Color = System.Drawing.Color.Red;
            formattingRule6.Style.Font.Size = Unit.Point(8D);
            formattingRule6.Style.TextAlign = HorizontalAlign.Right;
            formattingRule6.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox16.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule6});
            this.textBox16.Location = new PointU(Unit.Cm(4.061991214752197D), Unit.Cm(0.6645844578742981D));
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new SizeU(Unit.Cm(1.3380088806152344D), Unit.Cm(0.30000004172325134D));
            this.textBox16.Style.Color = System.Drawing.Color.Blue;
            this.textBox16.Style.Font.Size = Unit.Point(8D);
            this.textBox16.Style.TextAlign = HorizontalAlign.Right;
            this.textBox16.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox16.Value = "= Fields.SaldoAnterior.TotalHorasExibicao";
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = Unit.Cm(1.600000023841858D);
            this.pageHeaderSection1.Items.AddRange(new ReportItemBase[] {
            this.shape2,
            this.txtDataTitulo,
            this.txtDebitoTitulo,
            this.txtCreditoTitulo,
            this.txtDebitoTitulo2,
            this.txtCreditoTitulo2,
            this.txtSaldoTitulo2,
            this.txtDataTitulo2,
            this.txtSaldoTitulo,
            this.CYVAFEN,
            this.textBox5,
            this.txtCodigoNomeEmpresa,
            this.txtPeriodo,
            this.txtPagina,
            this.txtDataHoraEmissao,
            this.txtVersao,
            this.textBox19});
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // shape2
            // 
            this.shape2.Anchoring = AnchoringStyles.Left | AnchoringStyles.Right;
            this.shape2.Location = new PointU(Unit.Inch(3.9339061913779005E-05D), Unit.Cm(0.8999999761581421D));
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape2.Size = new SizeU(Unit.Cm(19.919803619384766D), Unit.Cm(0.13229165971279144D));
            this.shape2.Style.BorderWidth.Default = Unit.Pixel(1D);
            this.shape2.Style.LineWidth = Unit.Pixel(1D);
            this.shape2.Style.VerticalAlign = VerticalAlign.Middle;
            // 
            // txtDataTitulo
            // 
            this.txtDataTitulo.Location = new PointU(Unit.Cm(0.29999998211860657D), Unit.Cm(1.115878939628601D));
            this.txtDataTitulo.Name = "txtDataTitulo";
            this.txtDataTitulo.Size = new SizeU(Unit.Cm(1.7613564729690552D), Unit.Cm(0.36782515048980713D));
            this.txtDataTitulo.Style.Font.Bold = true;
            this.txtDataTitulo.Style.Font.Size = Unit.Point(8D);
            this.txtDataTitulo.Style.TextAlign = HorizontalAlign.Center;
            this.txtDataTitulo.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtDataTitulo.Value = "Data";
            // 
            // txtDebitoTitulo
            // 
            this.txtDebitoTitulo.Location = new PointU(Unit.Cm(3.0484585762023926D), Unit.Cm(1.1158788204193115D));
            this.txtDebitoTitulo.Name = "txtDebitoTitulo";
            this.txtDebitoTitulo.Size = new SizeU(Unit.Cm(1.0299259424209595D), Unit.Cm(0.36782515048980713D));
            this.txtDebitoTitulo.Style.Font.Bold = true;
            this.txtDebitoTitulo.Style.Font.Size = Unit.Point(8D);
            this.txtDebitoTitulo.Style.TextAlign = HorizontalAlign.Center;
            this.txtDebitoTitulo.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtDebitoTitulo.Value = "Débito";
            // 
            // txtCreditoTitulo
            // 
            this.txtCreditoTitulo.Location = new PointU(Unit.Cm(5.065486431121826D), Unit.Cm(1.115878939628601D));
            this.txtCreditoTitulo.Name = "txtCreditoTitulo";
            this.txtCreditoTitulo.Size = new SizeU(Unit.Cm(1.2474113702774048D), Unit.Cm(0.36782515048980713D));
            this.txtCreditoTitulo.Style.Font.Bold = true;
            this.txtCreditoTitulo.Style.Font.Size = Unit.Point(8D);
            this.txtCreditoTitulo.Style.TextAlign = HorizontalAlign.Center;
            this.txtCreditoTitulo.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtCreditoTitulo.Value = "Crédito";
            // 
            // txtDebitoTitulo2
            // 
            this.txtDebitoTitulo2.Location = new PointU(Unit.Cm(13.23859977722168D), Unit.Cm(1.1158788204193115D));
            this.txtDebitoTitulo2.Name = "txtDebitoTitulo2";
            this.txtDebitoTitulo2.Size = new SizeU(Unit.Cm(1.0299259424209595D), Unit.Cm(0.36782515048980713D));
            this.txtDebitoTitulo2.Style.Font.Bold = true;
            this.txtDebitoTitulo2.Style.Font.Size = Unit.Point(8D);
            this.txtDebitoTitulo2.Style.TextAlign = HorizontalAlign.Center;
            this.txtDebitoTitulo2.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtDebitoTitulo2.Value = "Débito";
            // 
            // txtCreditoTitulo2
            // 
            this.txtCreditoTitulo2.Location = new PointU(Unit.Cm(15.245768547058105D), Unit.Cm(1.115878939628601D));
            this.txtCreditoTitulo2.Name = "txtCreditoTitulo2";
            this.txtCreditoTitulo2.Size = new SizeU(Unit.Cm(1.2474113702774048D), Unit.Cm(0.36782515048980713D));
            this.txtCreditoTitulo2.Style.Font.Bold = true;
            this.txtCreditoTitulo2.Style.Font.Size = Unit.Point(8D);
            this.txtCreditoTitulo2.Style.TextAlign = HorizontalAlign.Center;
            this.txtCreditoTitulo2.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtCreditoTitulo2.Value = "Crédito";
            // 
            // txtSaldoTitulo2
            // 
            this.txtSaldoTitulo2.Location = new PointU(Unit.Cm(17.470422744750977D), Unit.Cm(1.1158788204193115D));
            this.txtSaldoTitulo2.Name = "txtSaldoTitulo2";
            this.txtSaldoTitulo2.Size = new SizeU(Unit.Cm(1.8506327867507935D), Unit.Cm(0.36782515048980713D));
            this.txtSaldoTitulo2.Style.Font.Bold = true;
            this.txtSaldoTitulo2.Style.Font.Size = Unit.Point(8D);
            this.txtSaldoTitulo2.Style.TextAlign = HorizontalAlign.Center;
            this.txtSaldoTitulo2.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtSaldoTitulo2.Value = "Saldo";
            // 
            // txtDataTitulo2
            // 
            this.txtDataTitulo2.Location = new PointU(Unit.Cm(10.5D), Unit.Cm(1.1158788204193115D));
            this.txtDataTitulo2.Name = "txtDataTitulo2";
            this.txtDataTitulo2.Size = new SizeU(Unit.Cm(1.7613564729690552D), Unit.Cm(0.36782515048980713D));
            this.txtDataTitulo2.Style.Font.Bold = true;
            this.txtDataTitulo2.Style.Font.Size = Unit.Point(8D);
            this.txtDataTitulo2.Style.TextAlign = HorizontalAlign.Center;
            this.txtDataTitulo2.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtDataTitulo2.Value = "Data";
            // 
            // txtSaldoTitulo
            // 
            this.txtSaldoTitulo.Location = new PointU(Unit.Cm(7.299999713897705D), Unit.Cm(1.1158788204193115D));
            this.txtSaldoTitulo.Name = "txtSaldoTitulo";
            this.txtSaldoTitulo.Size = new SizeU(Unit.Cm(1.8506327867507935D), Unit.Cm(0.36782515048980713D));
            this.txtSaldoTitulo.Style.Font.Bold = true;
            this.txtSaldoTitulo.Style.Font.Size = Unit.Point(8D);
            this.txtSaldoTitulo.Style.TextAlign = HorizontalAlign.Center;
            this.txtSaldoTitulo.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtSaldoTitulo.Value = "Saldo";
            // 
            // CYVAFEN
            // 
            this.CYVAFEN.Location = new PointU(Unit.Cm(0.00020078445959370583D), Unit.Cm(9.998850873671472E-05D));
            this.CYVAFEN.Name = "CYVAFEN";
            this.CYVAFEN.Size = new SizeU(Unit.Cm(3.8890745639801025D), Unit.Cm(0.3998998999595642D));
            this.CYVAFEN.Style.Font.Size = Unit.Point(8D);
            this.CYVAFEN.Style.VerticalAlign = VerticalAlign.Middle;
            this.CYVAFEN.Value = "CYVAFEN - Ponto Eletrônico";
            // 
            // textBox5
            // 
            this.textBox5.Location = new PointU(Unit.Cm(3.8895761966705322D), Unit.Cm(0.40000006556510925D));
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new SizeU(Unit.Cm(4.810624122619629D), Unit.Cm(0.49928346276283264D));
            this.textBox5.Style.Font.Size = Unit.Point(8D);
            this.textBox5.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox5.Style.Visible = true;
            this.textBox5.Value = "Extrato Banco de Horas";
            // 
            // txtCodigoNomeEmpresa
            // 
            this.txtCodigoNomeEmpresa.Location = new PointU(Unit.Cm(3.8894755840301514D), Unit.Cm(0D));
            this.txtCodigoNomeEmpresa.Name = "txtCodigoNomeEmpresa";
            this.txtCodigoNomeEmpresa.Size = new SizeU(Unit.Cm(13.310723304748535D), Unit.Cm(0.39989975094795227D));
            this.txtCodigoNomeEmpresa.Style.Font.Bold = true;
            this.txtCodigoNomeEmpresa.Style.Font.Size = Unit.Point(8D);
            this.txtCodigoNomeEmpresa.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtCodigoNomeEmpresa.Value = "Empresa";
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.Location = new PointU(Unit.Cm(8.700401306152344D), Unit.Cm(0.3999999463558197D));
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.Size = new SizeU(Unit.Cm(6.599602699279785D), Unit.Cm(0.4992833435535431D));
            this.txtPeriodo.Style.Font.Size = Unit.Point(8D);
            this.txtPeriodo.Style.TextAlign = HorizontalAlign.Right;
            this.txtPeriodo.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtPeriodo.Value = "Período";
            // 
            // txtPagina
            // 
            this.txtPagina.Location = new PointU(Unit.Cm(17.200397491455078D), Unit.Cm(9.998850873671472E-05D));
            this.txtPagina.Name = "txtPagina";
            this.txtPagina.Size = new SizeU(Unit.Cm(1.4998024702072144D), Unit.Cm(0.39989975094795227D));
            this.txtPagina.Style.Font.Size = Unit.Point(8D);
            this.txtPagina.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtPagina.Value = "Página:";
            // 
            // txtDataHoraEmissao
            // 
            this.txtDataHoraEmissao.Location = new PointU(Unit.Cm(15.300299644470215D), Unit.Cm(0.4004000127315521D));
            this.txtDataHoraEmissao.Name = "txtDataHoraEmissao";
            this.txtDataHoraEmissao.Size = new SizeU(Unit.Cm(4.619703769683838D), Unit.Cm(0.4992833435535431D));
            this.txtDataHoraEmissao.Style.Font.Size = Unit.Point(8D);
            this.txtDataHoraEmissao.Style.TextAlign = HorizontalAlign.Right;
            this.txtDataHoraEmissao.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtDataHoraEmissao.Value = "= \"Emissão: \" + Now()";
            // 
            // txtVersao
            // 
            this.txtVersao.Location = new PointU(Unit.Cm(0.00020078445959370583D), Unit.Cm(0.40019991993904114D));
            this.txtVersao.Name = "txtVersao";
            this.txtVersao.Size = new SizeU(Unit.Cm(3.8891749382019043D), Unit.Cm(0.499483585357666D));
            this.txtVersao.Style.Font.Size = Unit.Point(8D);
            this.txtVersao.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtVersao.Value = "Versão";
            // 
            // textBox19
            // 
            this.textBox19.Location = new PointU(Unit.Cm(18.700498580932617D), Unit.Cm(0.00010012308484874666D));
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new SizeU(Unit.Cm(1.2195063829421997D), Unit.Cm(0.39989975094795227D));
            this.textBox19.Style.Font.Size = Unit.Point(8D);
            this.textBox19.Style.TextAlign = HorizontalAlign.Right;
            this.textBox19.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox19.Value = "= PageNumber";
            // 
            // detail
            // 
            this.detail.Height = Unit.Cm(0.13229165971279144D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.subReport2});
            this.detail.Name = "detail";
            // 
            // subReport2
            // 
            this.subReport2.Docking = DockingStyle.Fill;
            this.subReport2.Location = new PointU(Unit.Inch(0D), Unit.Inch(0D));
            this.subReport2.Name = "subReport2";
            instanceReportSource6.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "= Fields.Estabelecimento.Id"));
            instanceReportSource6.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "= Fields.Matricula"));
            instanceReportSource6.ReportDocument = this.subReportSaldoDia1;
            this.subReport2.ReportSource = instanceReportSource6;
            this.subReport2.Size = new SizeU(Unit.Cm(19.919904708862305D), Unit.Cm(0.13229165971279144D));
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = Unit.Cm(0.6000003218650818D);
            this.pageFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox3,
            this.txtUsuario,
            this.textBox10,
            this.txtLicenciadoPara,
            this.shape4});
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // textBox3
            // 
            this.textBox3.Anchoring = AnchoringStyles.Bottom | AnchoringStyles.Right;
            this.textBox3.Location = new PointU(Unit.Cm(15.05710220336914D), Unit.Cm(0.182183638215065D));
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new SizeU(Unit.Cm(1.299999475479126D), Unit.Cm(0.41771653294563293D));
            this.textBox3.Style.Font.Bold = true;
            this.textBox3.Style.Font.Size = Unit.Point(8D);
            this.textBox3.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox3.Value = "Usuário:\r\n";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Anchoring = AnchoringStyles.Bottom | AnchoringStyles.Right;
            this.txtUsuario.Location = new PointU(Unit.Cm(16.357301712036133D), Unit.Cm(0.182183638215065D));
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new SizeU(Unit.Cm(3.562701940536499D), Unit.Cm(0.41771653294563293D));
            this.txtUsuario.Style.Font.Bold = true;
            this.txtUsuario.Style.Font.Size = Unit.Point(8D);
            this.txtUsuario.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtUsuario.Value = "";
            // 
            // textBox10
            // 
            this.textBox10.Anchoring = AnchoringStyles.Bottom | AnchoringStyles.Left;
            this.textBox10.Location = new PointU(Unit.Cm(0D), Unit.Cm(0.182183638215065D));
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new SizeU(Unit.Cm(2.599900007247925D), Unit.Cm(0.41771653294563293D));
            this.textBox10.Style.Font.Bold = true;
            this.textBox10.Style.Font.Size = Unit.Point(8D);
            this.textBox10.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox10.Value = "Licenciado para:";
            // 
            // txtLicenciadoPara
            // 
            this.txtLicenciadoPara.Anchoring = AnchoringStyles.Bottom | AnchoringStyles.Left;
            this.txtLicenciadoPara.Location = new PointU(Unit.Cm(2.6000003814697266D), Unit.Cm(0.182183638215065D));
            this.txtLicenciadoPara.Name = "txtLicenciadoPara";
            this.txtLicenciadoPara.Size = new SizeU(Unit.Cm(9.606983184814453D), Unit.Cm(0.41771653294563293D));
            this.txtLicenciadoPara.Style.Font.Bold = true;
            this.txtLicenciadoPara.Style.Font.Size = Unit.Point(8D);
            this.txtLicenciadoPara.Style.VerticalAlign = VerticalAlign.Middle;
            this.txtLicenciadoPara.Value = "DALRIRIO Sistemas";
            // 
            // shape4
            // 
            this.shape4.Docking = DockingStyle.Top;
            this.shape4.Location = new PointU(Unit.Cm(0D), Unit.Cm(0D));
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape4.Size = new SizeU(Unit.Cm(19.919904708862305D), Unit.Cm(0.13229165971279144D));
            this.shape4.Stretch = true;
            this.shape4.Style.BorderWidth.Default = Unit.Pixel(1D);
            this.shape4.Style.Color = System.Drawing.Color.Black;
            this.shape4.Style.LineColor = System.Drawing.Color.Black;
            this.shape4.Style.LineWidth = Unit.Pixel(1D);
            this.shape4.Style.VerticalAlign = VerticalAlign.Middle;
            // 
            // reportFooterSection1
            // 
            this.reportFooterSection1.Height = Unit.Cm(0.8002009391784668D);
            this.reportFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox4,
            this.textBox23,
            this.subReport4,
            this.textBox25});
            this.reportFooterSection1.Name = "reportFooterSection1";
            // 
            // textBox4
            // 
            this.textBox4.Location = new PointU(Unit.Cm(1.100000023841858D), Unit.Cm(0.2002004086971283D));
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new SizeU(Unit.Cm(2.6387441158294678D), Unit.Cm(0.30000004172325134D));
            this.textBox4.Style.Font.Bold = true;
            this.textBox4.Style.Font.Size = Unit.Point(8D);
            this.textBox4.Style.TextAlign = HorizontalAlign.Right;
            this.textBox4.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox4.Value = "Saldo Atual Geral:";
            // 
            // textBox23
            // 
            this.textBox23.Location = new PointU(Unit.Cm(7.699999809265137D), Unit.Cm(0.2002004086971283D));
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new SizeU(Unit.Cm(4.200000762939453D), Unit.Cm(0.30000004172325134D));
            this.textBox23.Style.Font.Bold = true;
            this.textBox23.Style.Font.Size = Unit.Point(8D);
            this.textBox23.Style.TextAlign = HorizontalAlign.Right;
            this.textBox23.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox23.Value = "Saldo Estabelecimento Geral:";
            // 
            // subReport4
            // 
            this.subReport4.Location = new PointU(Unit.Cm(12D), Unit.Cm(0.2002004086971283D));
            this.subReport4.Name = "subReport4";
            instanceReportSource7.Parameters.Add(new Telerik.Reporting.Parameter("Matricula", "=-1"));
            instanceReportSource7.Parameters.Add(new Telerik.Reporting.Parameter("Estabelecimento", "=-1"));
            instanceReportSource7.Parameters.Add(new Telerik.Reporting.Parameter("Departamento", "=-1"));
            instanceReportSource7.Parameters.Add(new Telerik.Reporting.Parameter("Setor", "=-1"));
            instanceReportSource7.Parameters.Add(new Telerik.Reporting.Parameter("Secao", "=-1"));
            instanceReportSource7.ReportDocument = this.subReportSaldoPercentual1;
            this.subReport4.ReportSource = instanceReportSource7;
            this.subReport4.Size = new SizeU(Unit.Cm(7.299999713897705D), Unit.Cm(0.5000001788139343D));
            // 
            // textBox25
            // 
            formattingRule7.Filters.Add(new Telerik.Reporting.Filter("= Sum(Fields.SaldoAtual.TotalHoras.TotalHours)", FilterOperator.LessThan, "0"));
            formattingRule7.Style.Color = System.Drawing.Color.Red;
            formattingRule7.Style.Font.Size = Unit.Point(8D);
            formattingRule7.Style.TextAlign = HorizontalAlign.Right;
            formattingRule7.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox25.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule7});
            this.textBox25.Location = new PointU(Unit.Cm(4.067077159881592D), Unit.Cm(0.2002004086971283D));
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new SizeU(Unit.Cm(1.3329230546951294D), Unit.Cm(0.30000004172325134D));
            this.textBox25.Style.Color = System.Drawing.Color.Blue;
            this.textBox25.Style.Font.Size = Unit.Point(8D);
            this.textBox25.Style.TextAlign = HorizontalAlign.Right;
            this.textBox25.Style.VerticalAlign = VerticalAlign.Middle;
            this.textBox25.Value = "= RetornarFormatoExibicao.RetornarFormatoExibicao(Sum(Fields.SaldoAtual.TotalHoras))";
            // 
            // objectDataSource2
            // 
            this.objectDataSource2.DataSource = typeof(ExtratoBancoHorasDTO);
            this.objectDataSource2.Name = "objectDataSource2";
            // 
            // RptExtratoBancoHorasCompleto
            // 
            this.DataSource = this.objectDataSource2;
            group1.GroupFooter = this.groupFooterEstabelecimento;
            group1.GroupHeader = this.groupHeaderEstabelecimento;
            group1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Estabelecimento.Id"));
            group1.GroupKeepTogether = GroupKeepTogether.FirstDetail;
            group1.Name = "grupoEstabelecimento";
            group1.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Estabelecimento.Id", SortDirection.Asc));
            group2.GroupFooter = this.groupFooterDepartamento;
            group2.GroupHeader = this.groupHeaderDepartamento;
            group2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Departamento.Id"));
            group2.GroupKeepTogether = GroupKeepTogether.FirstDetail;
            group2.Name = "grupoDepartamento";
            group2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Departamento.Id", SortDirection.Asc));
            group3.GroupFooter = this.groupFooterSetor;
            group3.GroupHeader = this.groupHeaderSetor;
            group3.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Setor.Id"));
            group3.GroupKeepTogether = GroupKeepTogether.FirstDetail;
            group3.Name = "grupoSetor";
            group3.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Setor.Id", SortDirection.Asc));
            group4.GroupFooter = this.groupFooterSecao;
            group4.GroupHeader = this.groupHeaderSecao;
            group4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Secao.Id"));
            group4.GroupKeepTogether = GroupKeepTogether.FirstDetail;
            group4.Name = "grupoSecao";
            group4.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Secao.Id", SortDirection.Asc));
            group5.GroupFooter = this.groupFooterSection;
            group5.GroupHeader = this.groupHeaderMatricula;
            group5.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Matricula"));
            group5.GroupKeepTogether = GroupKeepTogether.All;
            group5.Name = "grupoMatricula";
            group5.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Matricula", SortDirection.Asc));
            this.Groups.AddRange(new Telerik.Reporting.Group[] {
            group1,
            group2,
            group3,
            group4,
            group5});
            this.Items.AddRange(new ReportItemBase[] {
            this.groupHeaderEstabelecimento,
            this.groupFooterEstabelecimento,
            this.groupHeaderDepartamento,
            this.groupFooterDepartamento,
            this.groupHeaderSetor,
            this.groupFooterSetor,
            this.groupHeaderSecao,
            this.groupFooterSecao,
            this.groupHeaderMatricula,
            this.groupFooterSection,
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1,
            this.reportFooterSection1});
            this.Name = "RptExtratoBancoHorasCompleto";
            this.PageSettings.ContinuousPaper = false;
            this.PageSettings.Landscape = false;
            this.PageSettings.Margins = new MarginsU(Unit.Mm(5.400000095367432D), Unit.Mm(5.400000095367432D), Unit.Mm(5.400000095367432D), Unit.Mm(5.400000095367432D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            styleRule1.Selectors.AddRange(new ISelector[] {
            new TypeSelector(typeof(TextItemBase)),
            new TypeSelector(typeof(HtmlTextBox))});
            styleRule1.Style.Padding.Left = Unit.Point(2D);
            styleRule1.Style.Padding.Right = Unit.Point(2D);
            this.StyleSheet.AddRange(new StyleRule[] {
            styleRule1});
            this.Width = Unit.Cm(19.919904708862305D);
            ((System.ComponentModel.ISupportInitialize)(this.subReportSaldoPercentual1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subReportSaldoDia1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }


        /// <summary>
        /// Exposes a formatting function to report expressions; the group and report footers call
        /// it to display `Sum(Fields.SaldoAtual.TotalHoras)`.
        /// </summary>
        public static class MyUserFunctions
        {
            /// <summary>
            /// `Namespace` forms the prefix in the expressions'
            /// `RetornarFormatoExibicao.RetornarFormatoExibicao(...)`; renaming it or the method
            /// breaks those footer expressions.
            /// </summary>
            [Telerik.Reporting.Expressions.Function(
                Category = "RetornarFormatoExibicao",
                Namespace = "RetornarFormatoExibicao",
                Description = "Informe o TimeSpan"
            )]
            public static string RetornarFormatoExibicao(System.TimeSpan totalHoras)
            {
                // Reuses `HorasDTO` display formatting so summed footer balances render the same
                // way as each employee's `TotalHorasExibicao`.
                var dto = new HorasDTO {TotalHoras = totalHoras};

                return dto.TotalHorasExibicao;
            }
        }
    }
}
