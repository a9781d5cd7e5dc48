/*
 * Builds a single-employee time-card report in Telerik Reporting: company header, employee data,
 * punch marks, work schedules, hour totals and an optional signature block. The parameterized
 * constructor stores the company, establishment, registration, period and signature flag, then
 * hooks ItemDataBinding. That handler fills one CartaoPontoDTO from the employee and company
 * services, binds it to odsCartaoPonto, and pushes the punch-mark, schedule and total lists into
 * the three subreport instances created in InitializeComponent. The subreports are reached through
 * InstanceReportSource, so data assigned to those same instances during binding is what gets
 * rendered.
 */
using System;
using DALRIRIO.Servico.CyvaFen;
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Relatorio.DTO;
using Cyvafen.Repositorio.Repositorios;
using Cyvafen.Dominio.Entidades.Temporaria;
using Cyvafen.Dominio.Utils;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Relatorio.CartaoPonto
{
    public class RptCartaoPonto : Telerik.Reporting.Report
    {
        #region Atributos
        /// <summary>
        /// Set only by the parameterized constructor; with the designer constructor they stay 0 and
        /// no binding handler is attached.
        /// </summary>
        private readonly decimal _codEmpresa;
        private readonly decimal _codEstabelecimento;
        private readonly decimal _matricula;
        private Telerik.Reporting.PageHeaderSection pageHeaderSection1;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.PageFooterSection pageFooterSection1;
        private Telerik.Reporting.ObjectDataSource odsCartaoPonto;
        private Telerik.Reporting.SubReport subReportMarcacoes;
        private SubReportMarcacoes subReportMarcacoes1;
        private Telerik.Reporting.TextBox lblAdmissao;
        private Telerik.Reporting.TextBox lblCtps;
        private Telerik.Reporting.TextBox txtDataAdmissao;
        private Telerik.Reporting.TextBox txtCtps;
        private Telerik.Reporting.TextBox lblFuncionario;
        private Telerik.Reporting.TextBox lblMatricula;
        private Telerik.Reporting.TextBox lblFuncao;
        private Telerik.Reporting.TextBox lblLocal;
        private Telerik.Reporting.TextBox lblHorario;
        private Telerik.Reporting.TextBox txtNomeFuncionario;
        private Telerik.Reporting.TextBox txtMatriculaFuncionario;
        private Telerik.Reporting.TextBox txtFuncaoFuncionario;
        private Telerik.Reporting.TextBox txtLocalFuncionario;
        private Telerik.Reporting.SubReport subReportHorarios;
        private Telerik.Reporting.TextBox txtVersao;
        private Telerik.Reporting.TextBox txtPeriodo;
        private Telerik.Reporting.TextBox txtCartaoPonto;
        private Telerik.Reporting.TextBox txtDataHoraEmissao;
        private Telerik.Reporting.TextBox txtCidadeEmpresa;
        private Telerik.Reporting.TextBox txtBairroEmpresa;
        private Telerik.Reporting.TextBox txtEnderecoEmpresa;
        private Telerik.Reporting.TextBox lblCidade;
        private Telerik.Reporting.TextBox lblBairro;
        private Telerik.Reporting.TextBox lblEndereco;
        private Telerik.Reporting.TextBox txtCnpjEmpresa;
        private Telerik.Reporting.TextBox lblCnpj;
        private Telerik.Reporting.TextBox lblEmpresa;
        private Telerik.Reporting.TextBox txtCodigoNomeEmpresa;
        private Telerik.Reporting.TextBox txtEstadoEmpresa;
        private Telerik.Reporting.TextBox txtCepEmpresa;
        private Telerik.Reporting.TextBox txtNo;
        private Telerik.Reporting.TextBox lblEstado;
        private Telerik.Reporting.TextBox lblCep;
        private Telerik.Reporting.TextBox lblNo;
        private SubReportHorarioFuncionario subReportHorarioFuncionario1;
        private Telerik.Reporting.Shape shape1;
        private Telerik.Reporting.Shape shape4;
        private Telerik.Reporting.TextBox txtCartaoPontoLegenda;
        private Telerik.Reporting.ObjectDataSource objectDataSource1;
        private Telerik.Reporting.SubReport subReportTotaisHoras;
        private SubReportTotaisHoras subReportTotaisHoras1;
        private Shape shape5;
        /// <summary>
        /// One service instance per report object, each built on a freshly constructed repository;
        /// all lookups made during binding go through these fields.
        /// </summary>
        private readonly ControleVersaoServico _controleVersaoServico = new ControleVersaoServico(new Repositorio.Repositorios.ControleVersaoRepositorio());
        private readonly EmpresaServico _empresaServico = new EmpresaServico(new EmpresaRepositorio());
        protected readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        protected readonly LocalServico _localServico = new LocalServico(new LocalRepositorio());
        protected readonly FuncaoServico _funcaoServico = new FuncaoServico(new FuncaoRepositorio());
        protected readonly CartaoPontoConfiguracaoLegendaServico _cartaoPontoConfiguracaoLegendaServico = new CartaoPontoConfiguracaoLegendaServico(new CartaoPontoConfiguracaoLegendaRepositorio());

        /// <summary>
        /// Defaults used only when the designer constructor runs; the parameterized constructor
        /// overwrites them.
        /// </summary>
        private readonly DateTime _periodoInicial = DateTime.Now;
        private readonly DateTime _periodoFinal = DateTime.Now;
        private readonly bool _imprimirAssinatura = true;

        #endregion

        /// <summary>
        /// Builds the layout only; it does not subscribe ItemDataBinding, so a report made this way
        /// shows only the static labels and the design-time values.
        /// </summary>
        public RptCartaoPonto()
        {
            //
            // Required for telerik Reporting designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so every control and subreport exists before the handler can touch
        /// them.
        /// </summary>
        public RptCartaoPonto(decimal codEmpresa, decimal codEstabelecimento, decimal matricula, DateTime periodoInicial, DateTime periodoFinal, bool imprimirAssinatura = true)
            : this()
        {
            // Without this subscription none of the fields, subreports or the period text would be
            // filled when the report renders.
            ItemDataBinding += RptCartaoPonto_ItemDataBinding;
            _codEmpresa = codEmpresa;
            _codEstabelecimento = codEstabelecimento;
            _matricula = matricula;
            _periodoInicial = periodoInicial;
            _periodoFinal = periodoFinal;
            _imprimirAssinatura = imprimirAssinatura;
        }

        /// <summary>
        /// Runs at report binding and fills everything from the stored parameters. The DTO must be
        /// created before it is bound, and its Marcacoes and Horarios are set afterwards on the
        /// same instance, so the report and subreports see the same object.
        /// </summary>
        private void RptCartaoPonto_ItemDataBinding(object sender, EventArgs e)
        {
            // Both dates print as dd/MM/yyyy, giving "Período: <start> à <end>".
            txtPeriodo.Value = string.Format("Período: {0:dd/MM/yyyy} à {1:dd/MM/yyyy}", _periodoInicial, _periodoFinal);
            // Queries the current version record on every binding; a null result from the service
            // would throw here.
            txtVersao.Value = "Versão " + _controleVersaoServico.RetornarVersaoAtual().VER_NUM_VERSAO;

            CartaoPontoDTO cartaoPontoDtoFuncionario = RetornarCartaoPonto(_codEmpresa, _codEstabelecimento, _matricula);
            odsCartaoPonto.DataSource = cartaoPontoDtoFuncionario;

            IList<Total> totaisDoCartaoPonto;

            // The flag chooses between showing the signature block and hiding both the separator
            // line above it and the legend text.
            if (_imprimirAssinatura)
            {
                CartaoPontoConfiguracaoLegenda configuracaoLegenda = _cartaoPontoConfiguracaoLegendaServico.RetornarConfiguracaoLegendaPorEmpresa();
                txtCartaoPontoLegenda.Value = configuracaoLegenda.MSC_DES_1;

                // The legend box uses Courier New (set in InitializeComponent), so this
                // fixed-width run of spaces and underscores lines up the two signature lines above
                // their captions.
                txtCartaoPontoLegenda.Value =
                "                                                                                                                        ____________________________   ____________________________     " +
                "Assinatura Empregado           Assinatura Empregador";
            }
            else
            {
                // Hides the horizontal line at 5.7 cm together with the legend so no empty
                // signature area is drawn.
                shape1.Visible = false;
                txtCartaoPontoLegenda.Visible = false;
            }

            cartaoPontoDtoFuncionario.Marcacoes = RetornarMarcacoesDosHorarios(_codEmpresa, _codEstabelecimento, _matricula, _periodoInicial, _periodoFinal);

            subReportMarcacoes1.SetTableDataSource(cartaoPontoDtoFuncionario.Marcacoes);

            cartaoPontoDtoFuncionario.Horarios = RetornarHorarios(_codEmpresa, _codEstabelecimento, _matricula, _periodoInicial, _periodoFinal);

            subReportHorarioFuncionario1.DataSource = cartaoPontoDtoFuncionario.Horarios;

            totaisDoCartaoPonto = CyvaFenServico.RetornarTotalCartaoPonto(_codEmpresa, _codEstabelecimento, _matricula, _periodoInicial, _periodoFinal);

            // Totals for the same company, establishment, registration and period are handed to
            // the totals subreport; the meaning of the second argument lives in that subreport.
            subReportTotaisHoras1.SetListDataSource(totaisDoCartaoPonto, 2);
        }

        /// <summary>
        /// Converts the service's hour-bank rows into display DTOs. Rows with a date become list
        /// entries. A row with a null Data is not listed; its saldo goes out through saldoAnterior
        /// instead, and if several such rows exist the last one wins. The out value stays empty
        /// when none exist.
        /// </summary>
        private IList<BancoHorasDTO> RetornarBancoDeHoras(int codigoEmpresa, int codigoEstabelecimento, int matricula, DateTime periodoInicial, DateTime periodoFinal, out string saldoAnterior)
        {
            IList<BancoHorasDTO> retorno = new List<BancoHorasDTO>();
            IList<BancoDeHoras> bancoTemporario = CyvaFenServico.CalcularBancoDeHoras(codigoEmpresa, codigoEstabelecimento, matricula, periodoInicial, periodoFinal);
            saldoAnterior = string.Empty;

            foreach (BancoDeHoras temp in bancoTemporario)
            {
                if (temp.Data != null)
                {
                    // A credit or debit is shown only when its minute count is positive, so a day
                    // with 0 debit minutes gets an empty Debito rather than a zero string.
                    retorno.Add(new BancoHorasDTO
                    {
                        Credito = temp.CreditoMinutos > 0 ? temp.credito : string.Empty,
                        Debito = temp.DebitoMinutos > 0 ? temp.debito : string.Empty,
                        Saldo = temp.saldo,
                        Data = DateTimeUtils.Date.ToString((DateTime)temp.Data)
                    });
                }
                else
                {
                    saldoAnterior = temp.saldo;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Maps each work-schedule record for the period to one row of the schedule subreport, in
        /// the order the service returns them.
        /// </summary>
        private IList<HorarioFuncionarioDTO> RetornarHorarios
            (decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula,
            DateTime periodoInicial, DateTime periodoFinal)
        {
            IList<HorarioFuncionarioDTO> horariosFuncionario = new List<HorarioFuncionarioDTO>();

            IList<Cyvafen.Dominio.Entidades.CartaoPonto> temporarios = CyvaFenServico.RetornarHorariosDeTrabalho
                (codigoEmpresa, codigoEstabelecimento, matricula, periodoInicial,
                 periodoFinal, Modulo.CartaoPonto);

            foreach (Cyvafen.Dominio.Entidades.CartaoPonto temp in temporarios)
            {
                // The code always gets a trailing " - " so it reads "code - text". The text is
                // horario unless that is null or whitespace, in which case descricaoHorario is
                // used.
                horariosFuncionario.Add(new HorarioFuncionarioDTO()
                {
                    CodigoHorario = temp.codigoHorario + " - ",
                    DescricaoHorarios = string.IsNullOrWhiteSpace(temp.horario) ? temp.descricaoHorario : temp.horario
                });
            }

            return horariosFuncionario;
        }

        /// <summary>
        /// Turns each punch record into a subreport row. The service call passes true as its last
        /// argument; the rows keep the service's order.
        /// </summary>
        private IList<MarcacaoDTO> RetornarMarcacoesDosHorarios(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime periodoInicial, DateTime periodoFinal)
        {
            IList<Cyvafen.Dominio.Entidades.CartaoPonto> temporarios = CyvaFenServico.RetornarCartaoPonto(codigoEmpresa, codigoEstabelecimento, matricula, periodoInicial, periodoFinal, true);
            IList<MarcacaoDTO> marcacoes = new List<MarcacaoDTO>();

            foreach (Cyvafen.Dominio.Entidades.CartaoPonto temp in temporarios)
            {
                // dataMarcacao is read as eight characters in year-month-day order and rearranged
                // to day/month/year; for "YYYYMMDD" the result is "DD/MM/YYYY". A shorter string
                // throws ArgumentOutOfRangeException. diaSemana gets its first character
                // upper-cased and the rest kept, so "segunda" becomes "Segunda"; an empty
                // diaSemana throws IndexOutOfRangeException.
                marcacoes.Add(new MarcacaoDTO
                {
                    DataMarcacao = temp.dataMarcacao.Substring(6, 2) + "/" + temp.dataMarcacao.Substring(4, 2) + "/" + temp.dataMarcacao.Substring(0, 4),
                    DiaSemana = temp.diaSemana[0].ToString().ToUpper() + temp.diaSemana.Substring(1, temp.diaSemana.Length - 1),
                    Horario = temp.codigoHorario,
                    DescricaoMarcacao = temp.marcacao
                });
            }

            return marcacoes;
        }

        /// <summary>
        /// Combines one employee and one company lookup into the header DTO; if either lookup
        /// returns null, the member accesses below throw NullReferenceException.
        /// </summary>
        private CartaoPontoDTO RetornarCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(codigoEmpresa, codigoEstabelecimento, matricula);
            var empresa = _empresaServico.RetornaPorId(codigoEmpresa);

            // CEP joins two fields with a hyphen, e.g. "12345" and "678" give "12345-678". For a
            // numeric registration number, the escaped custom pattern inserts the punctuation and
            // zero-pads to 14 digits, e.g. 11222333000144 gives "11.222.333/0001-44". The company
            // name prints as "code - name". The function prints as "cbo-seq - description" after a
            // separate lookup, and the local text comes from a lookup keyed by FUN_COD_DEP with
            // TipoLocal.Local.
            return new CartaoPontoDTO
            {
                BairroEmpresa = empresa.CGE_BAI,
                CepEmpresa = empresa.CGE_CEP + "-" + empresa.CGE_CCEP,
                CidadeEmpresa = empresa.CGE_CID,
                CnpjEmpresa = string.Format(@"{0:00\.000\.000\/0000\-00}", empresa.CGE_NUM_INSCR),
                EnderecoEmpresa = empresa.CGE_END,
                EstadoEmpresa = empresa.CGE_EST,
                NoEmpresa = empresa.CGE_NUM_END.ToString(),
                NomeEmpresa = empresa.CGE_COD_EMPR + " - " + empresa.CGE_NOME,
                AdmissaoFuncionario = DateTimeUtils.Date.ToString(funcionario.FUN_DT_ADM),
                CtpsFuncionario = funcionario.FUN_NUM_CTPS.ToString(),
                MatriculaFuncionario = funcionario.FUN_COD_FUN.ToString(),
                NomeFuncionario = funcionario.FUN_NOME_FUN,
                LocalFuncionario = _localServico.RetornaDescricaoLocal(codigoEmpresa, TipoLocal.Local, funcionario.FUN_COD_DEP),
                FuncaoFuncionario = funcionario.FUN_COD_CBO + "-" + funcionario.FUN_SEQ_CBO + " - " + _funcaoServico.RetornaDescricaoFuncao(funcionario.FUN_COD_CBO, funcionario.FUN_SEQ_CBO)
            };
        }

        #region Designer generated code
        /// <summary>
        /// Builds the layout. The three subreport objects are created first and wrapped in
        /// InstanceReportSource, so the data that ItemDataBinding sets on subReportMarcacoes1,
        /// subReportHorarioFuncionario1 and subReportTotaisHoras1 reaches the rendered subreports.
        /// odsCartaoPonto starts with the DTO type as its data source, which the handler replaces
        /// with the filled instance. The page is A4 with the detail band 7.7 cm tall, and the
        /// BeginInit and EndInit calls bracket all property setup.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.InstanceReportSource instanceReportSource1 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.InstanceReportSource instanceReportSource2 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.InstanceReportSource instanceReportSource3 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            subReportMarcacoes1 = new SubReportMarcacoes();
            subReportHorarioFuncionario1 = new SubReportHorarioFuncionario();
            subReportTotaisHoras1 = new SubReportTotaisHoras();

            pageHeaderSection1 = new Telerik.Reporting.PageHeaderSection();
            detail = new Telerik.Reporting.DetailSection();
            subReportMarcacoes = new Telerik.Reporting.SubReport();
            lblAdmissao = new Telerik.Reporting.TextBox();
            lblCtps = new Telerik.Reporting.TextBox();
            txtDataAdmissao = new Telerik.Reporting.TextBox();
            txtCtps = new Telerik.Reporting.TextBox();
            lblFuncionario = new Telerik.Reporting.TextBox();
            lblMatricula = new Telerik.Reporting.TextBox();
            lblFuncao = new Telerik.Reporting.TextBox();
            lblLocal = new Telerik.Reporting.TextBox();
            lblHorario = new Telerik.Reporting.TextBox();
            txtNomeFuncionario = new Telerik.Reporting.TextBox();
            txtMatriculaFuncionario = new Telerik.Reporting.TextBox();
            txtFuncaoFuncionario = new Telerik.Reporting.TextBox();
            txtLocalFuncionario = new Telerik.Reporting.TextBox();
            subReportHorarios = new Telerik.Reporting.SubReport();
            txtVersao = new Telerik.Reporting.TextBox();
            txtPeriodo = new Telerik.Reporting.TextBox();
            txtCartaoPonto = new Telerik.Reporting.TextBox();
            txtDataHoraEmissao = new Telerik.Reporting.TextBox();
            txtCidadeEmpresa = new Telerik.Reporting.TextBox();
            txtBairroEmpresa = new Telerik.Reporting.TextBox();
            txtEnderecoEmpresa = new Telerik.Reporting.TextBox();
            lblCidade = new Telerik.Reporting.TextBox();
            lblBairro = new Telerik.Reporting.TextBox();
            lblEndereco = new Telerik.Reporting.TextBox();
            txtCnpjEmpresa = new Telerik.Reporting.TextBox();
            lblCnpj = new Telerik.Reporting.TextBox();
            lblEmpresa = new Telerik.Reporting.TextBox();
            txtCodigoNomeEmpresa = new Telerik.Reporting.TextBox();
            txtEstadoEmpresa = new Telerik.Reporting.TextBox();
            txtCepEmpresa = new Telerik.Reporting.TextBox();
            txtNo = new Telerik.Reporting.TextBox();
            lblEstado = new Telerik.Reporting.TextBox();
            lblCep = new Telerik.Reporting.TextBox();
            lblNo = new Telerik.Reporting.TextBox();
            shape1 = new Telerik.Reporting.Shape();
            shape4 = new Telerik.Reporting.Shape();
            shape5 = new Telerik.Reporting.Shape();
            txtCartaoPontoLegenda = new Telerik.Reporting.TextBox();
            subReportTotaisHoras = new Telerik.Reporting.SubReport();
            pageFooterSection1 = new Telerik.Reporting.PageFooterSection();
            odsCartaoPonto = new Telerik.Reporting.ObjectDataSource();
            objectDataSource1 = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(subReportMarcacoes1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(subReportHorarioFuncionario1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(subReportTotaisHoras1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // subReportMarcacoes1
            // 
            subReportMarcacoes1.Name = "SubReportMarcacoes";
            // 
            // subReportHorarioFuncionario1
            // 
            subReportHorarioFuncionario1.Name = "SubReportHorarioFuncionario";
            // 
            //subReportTotaisHoras1
            // 
            subReportTotaisHoras1.Name = "SubReportTotaisHoras";
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = new Telerik.Reporting.Drawing.Unit(0.1999999433755875, Telerik.Reporting.Drawing.UnitType.Cm);
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            this.pageHeaderSection1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // 
            // detail
            // 
            this.detail.Height = new Telerik.Reporting.Drawing.Unit(7.6999993324279785, Telerik.Reporting.Drawing.UnitType.Cm);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.subReportMarcacoes,
            this.lblAdmissao,
            this.lblCtps,
            this.txtDataAdmissao,
            this.txtCtps,
            this.lblFuncionario,
            this.lblMatricula,
            this.lblFuncao,
            this.lblLocal,
            this.lblHorario,
            this.txtNomeFuncionario,
            this.txtMatriculaFuncionario,
            this.txtFuncaoFuncionario,
            this.txtLocalFuncionario,
            this.subReportHorarios,
            this.txtVersao,
            this.txtPeriodo,
            this.txtCartaoPonto,
            this.txtDataHoraEmissao,
            this.txtCidadeEmpresa,
            this.txtBairroEmpresa,
            this.txtEnderecoEmpresa,
            this.lblCidade,
            this.lblBairro,
            this.lblEndereco,
            this.txtCnpjEmpresa,
            this.lblCnpj,
            this.lblEmpresa,
            this.txtCodigoNomeEmpresa,
            this.txtEstadoEmpresa,
            this.txtCepEmpresa,
            this.txtNo,
            this.lblEstado,
            this.lblCep,
            this.lblNo,
            this.shape1,
            this.shape4,
            this.shape5,
            this.txtCartaoPontoLegenda,
            this.subReportTotaisHoras});
            this.detail.Name = "detail";
            this.detail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.detail.Style.BorderStyle.Top = Telerik.Reporting.Drawing.BorderType.Solid;
            // 
            // subReportMarcacoes
            // 
            this.subReportMarcacoes.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(4.500000476837158));
            this.subReportMarcacoes.Name = "subReportMarcacoes";
            instanceReportSource1.ReportDocument = subReportMarcacoes1;
            subReportMarcacoes.ReportSource = instanceReportSource1;
            this.subReportMarcacoes.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.800000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.8999999761581421));

            // 
            // lblAdmissao
            // 
            this.lblAdmissao.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(6.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(2.9000000953674316));
            this.lblAdmissao.Name = "lblAdmissao";
            this.lblAdmissao.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblAdmissao.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblAdmissao.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblAdmissao.Value = "Admissão:";
            // 
            // lblCtps
            // 
            this.lblCtps.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(6.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(3.200000047683716));
            this.lblCtps.Name = "lblCtps";
            this.lblCtps.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblCtps.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblCtps.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblCtps.Value = "CTPS:\t";
            // 
            // txtDataAdmissao
            // 
            this.txtDataAdmissao.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.800000190734863), Telerik.Reporting.Drawing.Unit.Cm(2.9000000953674316));
            this.txtDataAdmissao.Multiline = false;
            this.txtDataAdmissao.Name = "txtDataAdmissao";
            this.txtDataAdmissao.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.577977418899536), Telerik.Reporting.Drawing.Unit.Cm(0.2998999357223511));
            this.txtDataAdmissao.Style.Font.Bold = false;
            this.txtDataAdmissao.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtDataAdmissao.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtDataAdmissao.Value = "= Fields.AdmissaoFuncionario";
            // 
            // txtCtps
            // 
            this.txtCtps.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.800000190734863), Telerik.Reporting.Drawing.Unit.Cm(3.200000047683716));
            this.txtCtps.Multiline = false;
            this.txtCtps.Name = "txtCtps";
            this.txtCtps.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5999996662139893), Telerik.Reporting.Drawing.Unit.Cm(0.2998999357223511));
            this.txtCtps.Style.Font.Bold = false;
            this.txtCtps.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCtps.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCtps.Value = "= Fields.CtpsFuncionario";
            // 
            // lblFuncionario
            // 
            this.lblFuncionario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(2.9000000953674316));
            this.lblFuncionario.Name = "lblFuncionario";
            this.lblFuncionario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7000000476837158), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblFuncionario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblFuncionario.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblFuncionario.Value = "Funcionário:";
            // 
            // lblMatricula
            // 
            this.lblMatricula.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(3.200000047683716));
            this.lblMatricula.Name = "lblMatricula";
            this.lblMatricula.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7000000476837158), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblMatricula.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblMatricula.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblMatricula.Value = "Matrícula:";
            // 
            // lblFuncao
            // 
            this.lblFuncao.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(3.5D));
            this.lblFuncao.Name = "lblFuncao";
            this.lblFuncao.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7000000476837158), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblFuncao.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblFuncao.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblFuncao.Value = "Função:";
            // 
            // lblLocal
            // 
            this.lblLocal.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(3.799999952316284));
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7000000476837158), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblLocal.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblLocal.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblLocal.Value = "Local:";
            // 
            // lblHorario
            // 
            this.lblHorario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(4.099999904632568));
            this.lblHorario.Name = "lblHorario";
            this.lblHorario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7000000476837158), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.lblHorario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblHorario.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblHorario.Value = "Horário:";
            // 
            // txtNomeFuncionario
            // 
            this.txtNomeFuncionario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2799999713897705), Telerik.Reporting.Drawing.Unit.Cm(2.9000000953674316));
            this.txtNomeFuncionario.Multiline = false;
            this.txtNomeFuncionario.Name = "txtNomeFuncionario";
            this.txtNomeFuncionario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtNomeFuncionario.Style.Font.Bold = true;
            this.txtNomeFuncionario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtNomeFuncionario.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtNomeFuncionario.Value = "= Fields.NomeFuncionario";
            // 
            // txtMatriculaFuncionario
            // 
            this.txtMatriculaFuncionario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2799999713897705), Telerik.Reporting.Drawing.Unit.Cm(3.200000047683716));
            this.txtMatriculaFuncionario.Name = "txtMatriculaFuncionario";
            this.txtMatriculaFuncionario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtMatriculaFuncionario.Style.Font.Bold = true;
            this.txtMatriculaFuncionario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtMatriculaFuncionario.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtMatriculaFuncionario.Value = "= Fields.MatriculaFuncionario";
            // 
            // txtFuncaoFuncionario
            // 
            this.txtFuncaoFuncionario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2799999713897705), Telerik.Reporting.Drawing.Unit.Cm(3.5D));
            this.txtFuncaoFuncionario.Multiline = false;
            this.txtFuncaoFuncionario.Name = "txtFuncaoFuncionario";
            this.txtFuncaoFuncionario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtFuncaoFuncionario.Style.Font.Bold = false;
            this.txtFuncaoFuncionario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtFuncaoFuncionario.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtFuncaoFuncionario.Value = "= Fields.FuncaoFuncionario";
            // 
            // txtLocalFuncionario
            // 
            this.txtLocalFuncionario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2799999713897705), Telerik.Reporting.Drawing.Unit.Cm(3.799999952316284));
            this.txtLocalFuncionario.Multiline = false;
            this.txtLocalFuncionario.Name = "txtLocalFuncionario";
            this.txtLocalFuncionario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtLocalFuncionario.Style.Font.Bold = false;
            this.txtLocalFuncionario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtLocalFuncionario.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtLocalFuncionario.Value = "= Fields.LocalFuncionario";
            // 
            // subReportHorarios
            // 
            this.subReportHorarios.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2799999713897705), Telerik.Reporting.Drawing.Unit.Cm(4.099999904632568));
            this.subReportHorarios.Name = "subReportHorarios";
            instanceReportSource2.ReportDocument = subReportHorarioFuncionario1;
            subReportHorarios.ReportSource = instanceReportSource2;
            this.subReportHorarios.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.841875076293945), Telerik.Reporting.Drawing.Unit.Cm(0.29999998211860657));
            // 
            // txtVersao
            // 
            this.txtVersao.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.19999989867210388), Telerik.Reporting.Drawing.Unit.Cm(0.3998001515865326));
            this.txtVersao.Name = "txtVersao";
            this.txtVersao.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtVersao.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtVersao.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtVersao.Value = "Versão";
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(3.4166970252990723), Telerik.Reporting.Drawing.Unit.Cm(0.42343345284461975));
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.400000095367432), Telerik.Reporting.Drawing.Unit.Cm(0.23999999463558197));
            this.txtPeriodo.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtPeriodo.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.txtPeriodo.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtPeriodo.Value = "Período: ";
            // 
            // txtCartaoPonto
            // 
            this.txtCartaoPonto.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(4.916697025299072), Telerik.Reporting.Drawing.Unit.Cm(0.00010012308484874666));
            this.txtCartaoPonto.Name = "txtCartaoPonto";
            this.txtCartaoPonto.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4000000953674316), Telerik.Reporting.Drawing.Unit.Cm(0.4999999701976776));
            this.txtCartaoPonto.Style.Font.Bold = true;
            this.txtCartaoPonto.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.txtCartaoPonto.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCartaoPonto.Value = "Cartão Ponto";
            // 
            // txtDataHoraEmissao
            // 
            this.txtDataHoraEmissao.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.19999989867210388), Telerik.Reporting.Drawing.Unit.Cm(0.00010012308484874666));
            this.txtDataHoraEmissao.Name = "txtDataHoraEmissao";
            this.txtDataHoraEmissao.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.09999942779541), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.txtDataHoraEmissao.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtDataHoraEmissao.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtDataHoraEmissao.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtDataHoraEmissao.Value = "= \"Emissão: \" + Now()";
            // 
            // txtCidadeEmpresa
            // 
            this.txtCidadeEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2810420989990234), Telerik.Reporting.Drawing.Unit.Cm(2.190000057220459));
            this.txtCidadeEmpresa.Multiline = false;
            this.txtCidadeEmpresa.Name = "txtCidadeEmpresa";
            this.txtCidadeEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtCidadeEmpresa.Style.Font.Bold = false;
            this.txtCidadeEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCidadeEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCidadeEmpresa.Value = "= Fields.CidadeEmpresa";
            // 
            // txtBairroEmpresa
            // 
            this.txtBairroEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2810420989990234), Telerik.Reporting.Drawing.Unit.Cm(1.8899999856948853));
            this.txtBairroEmpresa.Multiline = false;
            this.txtBairroEmpresa.Name = "txtBairroEmpresa";
            this.txtBairroEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtBairroEmpresa.Style.Font.Bold = false;
            this.txtBairroEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtBairroEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtBairroEmpresa.Value = "= Fields.BairroEmpresa";
            // 
            // txtEnderecoEmpresa
            // 
            this.txtEnderecoEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2810420989990234), Telerik.Reporting.Drawing.Unit.Cm(1.5876001119613647));
            this.txtEnderecoEmpresa.Multiline = false;
            this.txtEnderecoEmpresa.Name = "txtEnderecoEmpresa";
            this.txtEnderecoEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtEnderecoEmpresa.Style.Font.Bold = false;
            this.txtEnderecoEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtEnderecoEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtEnderecoEmpresa.Value = "= Fields.EnderecoEmpresa";
            // 
            // lblCidade
            // 
            this.lblCidade.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(2.190000057220459));
            this.lblCidade.Name = "lblCidade";
            this.lblCidade.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6996999979019165), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblCidade.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblCidade.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblCidade.Value = "Cidade:";
            // 
            // lblBairro
            // 
            this.lblBairro.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27000001072883606), Telerik.Reporting.Drawing.Unit.Cm(1.8899999856948853));
            this.lblBairro.Name = "lblBairro";
            this.lblBairro.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6996999979019165), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblBairro.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblBairro.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblBairro.Value = "Bairro:";
            // 
            // lblEndereco
            // 
            this.lblEndereco.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27020877599716187), Telerik.Reporting.Drawing.Unit.Cm(1.5876001119613647));
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6996999979019165), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblEndereco.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblEndereco.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblEndereco.Value = "Endereço:";
            // 
            // txtCnpjEmpresa
            // 
            this.txtCnpjEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2799999713897705), Telerik.Reporting.Drawing.Unit.Cm(1.2965583801269531));
            this.txtCnpjEmpresa.Multiline = false;
            this.txtCnpjEmpresa.Name = "txtCnpjEmpresa";
            this.txtCnpjEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtCnpjEmpresa.Style.Font.Bold = false;
            this.txtCnpjEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCnpjEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCnpjEmpresa.Value = "= Fields.CnpjEmpresa";
            // 
            // lblCnpj
            // 
            this.lblCnpj.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27020877599716187), Telerik.Reporting.Drawing.Unit.Cm(1.2965583801269531));
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6996999979019165), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblCnpj.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblCnpj.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblCnpj.Value = "C.N.P.J.:";
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.27020877599716187), Telerik.Reporting.Drawing.Unit.Cm(0.9790584444999695));
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6996999979019165), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblEmpresa.Value = "Empresa:";
            // 
            // txtCodigoNomeEmpresa
            // 
            this.txtCodigoNomeEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(2.2810420989990234), Telerik.Reporting.Drawing.Unit.Cm(0.9790584444999695));
            this.txtCodigoNomeEmpresa.Multiline = false;
            this.txtCodigoNomeEmpresa.Name = "txtCodigoNomeEmpresa";
            this.txtCodigoNomeEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4D), Telerik.Reporting.Drawing.Unit.Cm(0.30000001192092896));
            this.txtCodigoNomeEmpresa.Style.Font.Bold = true;
            this.txtCodigoNomeEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCodigoNomeEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCodigoNomeEmpresa.Value = "= Fields.NomeEmpresa";
            // 
            // txtEstadoEmpresa
            // 
            this.txtEstadoEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.5D), Telerik.Reporting.Drawing.Unit.Cm(1.590000033378601));
            this.txtEstadoEmpresa.Multiline = false;
            this.txtEstadoEmpresa.Name = "txtEstadoEmpresa";
            this.txtEstadoEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5779788494110107), Telerik.Reporting.Drawing.Unit.Cm(0.2998999357223511));
            this.txtEstadoEmpresa.Style.Font.Bold = false;
            this.txtEstadoEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtEstadoEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtEstadoEmpresa.Value = "= Fields.EstadoEmpresa";
            // 
            // txtCepEmpresa
            // 
            this.txtCepEmpresa.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.5D), Telerik.Reporting.Drawing.Unit.Cm(1.2999999523162842));
            this.txtCepEmpresa.Multiline = false;
            this.txtCepEmpresa.Name = "txtCepEmpresa";
            this.txtCepEmpresa.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5779788494110107), Telerik.Reporting.Drawing.Unit.Cm(0.2998999357223511));
            this.txtCepEmpresa.Style.Font.Bold = false;
            this.txtCepEmpresa.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCepEmpresa.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtCepEmpresa.Value = "= Fields.CepEmpresa";
            // 
            // txtNo
            // 
            this.txtNo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(7.5D), Telerik.Reporting.Drawing.Unit.Cm(0.9800000190734863));
            this.txtNo.Multiline = false;
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5779788494110107), Telerik.Reporting.Drawing.Unit.Cm(0.2998999357223511));
            this.txtNo.Style.Font.Bold = false;
            this.txtNo.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtNo.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtNo.Value = "= Fields.NoEmpresa";
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(6.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(1.590000033378601));
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.2000004053115845), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblEstado.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblEstado.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblEstado.Value = "Estado:";
            // 
            // lblCep
            // 
            this.lblCep.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(6.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(1.2999999523162842));
            this.lblCep.Name = "lblCep";
            this.lblCep.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.2000004053115845), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblCep.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblCep.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblCep.Value = "CEP:";
            // 
            // lblNo
            // 
            this.lblNo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(6.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.9800000190734863));
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.2000004053115845), Telerik.Reporting.Drawing.Unit.Cm(0.30000004172325134));
            this.lblNo.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.lblNo.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.lblNo.Value = "No.";
            // 
            // Shape1
            // 
            
            this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(5.699999809265137));
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.12999999523162842));
            this.shape1.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.shape1.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.shape1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // shape4
            // 
            
            this.shape4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7000000476837158));
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.12999999523162842));
            this.shape4.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.shape4.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.shape4.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;

            // 
            // shape5
            // 
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.5999999046325684));
            this.shape5.Name = "shape5";
            this.shape5.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.12999999523162842));
            this.shape5.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.shape5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.shape5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // txtCartaoPontoLegenda
            // 
            this.txtCartaoPontoLegenda.CanShrink = true;
            this.txtCartaoPontoLegenda.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.9666966795921326), Telerik.Reporting.Drawing.Unit.Cm(6.300000190734863));
            this.txtCartaoPontoLegenda.Name = "txtCartaoPontoLegenda";
            this.txtCartaoPontoLegenda.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.300000190734863), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.txtCartaoPontoLegenda.Style.Font.Name = "Courier New";
            this.txtCartaoPontoLegenda.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(8D);
            this.txtCartaoPontoLegenda.Value = "";
            // 
            // subReportTotaisHoras
            // 
            this.subReportTotaisHoras.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(5.400000095367432));
            this.subReportTotaisHoras.Name = "subReportTotaisHoras";
            instanceReportSource3.ReportDocument = subReportTotaisHoras1;
            subReportTotaisHoras.ReportSource = instanceReportSource3;
            this.subReportTotaisHoras.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(11.800000190734863), Telerik.Reporting.Drawing.Unit.Cm(0.20000000298023224));

            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = new Telerik.Reporting.Drawing.Unit(0.5000001788139343, Telerik.Reporting.Drawing.UnitType.Cm);
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // odsCartaoPonto
            // 
            this.odsCartaoPonto.DataSource = typeof(Cyvafen.Relatorio.DTO.CartaoPontoDTO);
            this.odsCartaoPonto.Name = "odsCartaoPonto";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataSource = typeof(Cyvafen.Dominio.Entidades.Total);
            this.objectDataSource1.Name = "objectDataSource1";
            // 
            // RptCartaoPonto
            // 
            this.DataSource = this.odsCartaoPonto;
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1});
            this.Name = "RptCartaoPonto";
            this.PageSettings.ColumnCount = 1;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Mm(4D), Telerik.Reporting.Drawing.Unit.Mm(0.4000000059604645D), Telerik.Reporting.Drawing.Unit.Mm(0.4000000059604645D), Telerik.Reporting.Drawing.Unit.Mm(0.4000000059604645D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(12.569999694824219);
            ((System.ComponentModel.ISupportInitialize)(subReportMarcacoes1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(subReportHorarioFuncionario1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(subReportTotaisHoras1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
