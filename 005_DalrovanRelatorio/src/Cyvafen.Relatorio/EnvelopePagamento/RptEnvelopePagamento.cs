/*
 * Builds a one-page A4 pay envelope for one employee and one pay period. The constructor first
 * runs InitializeComponent, which lays out header, events, tax and signature subreports in a
 * single detail section. It then runs PopularRelatorio, which loads the employee, establishment,
 * company, payroll calculation and card movements through the service fields and formats them into
 * an EnvelopePagamentoDTO. PopularRelatorio also appends extra event rows taken from the
 * calculation and looks up event descriptions. Finally it binds the DTO to the header and events
 * subreports, and its Calculo part to the tax subreport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Relatorio.DTO;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Relatorio.EnvelopePagamento
{
    /// <summary>
    /// Summary description for RptEnvelopePagamento.
    /// </summary>
    public class RptEnvelopePagamento : Telerik.Reporting.Report
    {
        /// <summary>
        /// Each service field builds its own repository when the report is constructed, so every
        /// report instance has its own set.
        /// </summary>
        protected readonly EventoFolhaServico _eventoServico =
            new EventoFolhaServico(new EventoFolhaRepositorio());

        protected readonly MovimentoFolhaServico _movimentoFolhaServico =
            new MovimentoFolhaServico(new MovimentoFolhaRepositorio());

        protected readonly MovimentoCartaoFolhaServico _movimentoCartaoFolhaServico =
            new MovimentoCartaoFolhaServico(new MovimentoCartaoFolhaRepositorio());

        /// <summary>
        /// The other three FuncionarioServico constructor arguments are passed as null; this class
        /// only calls RetornarFuncionarioPorMatricula on it.
        /// </summary>
        protected readonly FuncionarioServico _funcionarioServico =
            new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);

        protected readonly TributoServico _tributoServico =
            new TributoServico(new TributoRepositorio());

        protected readonly EmpresaServico _empresaServico =
            new EmpresaServico(new EmpresaRepositorio());

        protected readonly EstabelecimentoServico _estabelecimentoServico =
            new EstabelecimentoServico(new EstabelecimentoRepositorio());

        protected readonly InformacaoAdicionalEmpresaServico _informacaoAdicionalEmpresaServico =
            new InformacaoAdicionalEmpresaServico(new InformacaoAdicionalEmpresaRepositorio());

        protected readonly FuncaoServico _funcaoServico = 
            new FuncaoServico(new FuncaoRepositorio());

        public RptEnvelopePagamento(decimal empresaId, decimal estabelecimentoId, decimal matricula , decimal periodoMovimento, decimal tipoPeriodo)
        {
            //
            // Required for telerik Reporting designer support
            //
            InitializeComponent();

            // Must run after InitializeComponent, because PopularRelatorio sets DataSource on the
            // subreport instances that InitializeComponent creates.
            PopularRelatorio(empresaId, estabelecimentoId, matricula, periodoMovimento, tipoPeriodo);
        }

        private void PopularRelatorio(decimal empresaId, decimal estabelecimentoId, decimal matricula, decimal periodoMovimento, decimal tipoPeriodo)
        {
            // The records loaded here are dereferenced without null checks, so each must exist for
            // the given keys or a NullReferenceException is thrown.
            var funcionario = _funcionarioServico.RetornarFuncionarioPorMatricula(empresaId, estabelecimentoId, matricula);
            var estabelecimento = _estabelecimentoServico.RetornarEstabelecimento(empresaId, estabelecimentoId);
            // The company is looked up through the establishment's EST_COD_CGE, not through
            // empresaId; empresaId is used for the additional-information lookup below.
            var empresa = _empresaServico.RetornaPorId(estabelecimento.EST_COD_CGE);
            var calculoFolha = _movimentoFolhaServico.RetornarMovimentoFolha(empresaId, estabelecimentoId, matricula, periodoMovimento, tipoPeriodo);
            var informacaoAdicionalEmpresa = _informacaoAdicionalEmpresaServico.RetornaPorId(empresaId);
            var funcao = _funcaoServico.RetornaFuncaoPorCodigo(funcionario.FUN_COD_CBO, funcionario.FUN_SEQ_CBO);
             // Periodo is month/year: for periodoMovimento 202403, 202403 % 100 gives "03" and
             // 202403 / 100 = 2024.03 is printed with F0 as "2024", giving "03/2024". For
             // inscription type 1, 12345678000195 becomes "12.345.678/0001-95". Inserts go from
             // the rightmost position leftwards so earlier indexes stay valid. Codigo appends the
             // period from its fifth character on, parsed as int: 202403 gives "/3".
             var fillItems = new EnvelopePagamentoDTO
                {
                    Periodo = (periodoMovimento % 100).ToString("F0").PadLeft(2, '0') + "/"+ (periodoMovimento/100).ToString("F0"),
                    Empresa = new EnvelopePagamentoDTO.EmpresaDTO
                    {
                        Endereco = empresa.CGE_END,
                        NumeroEndereco = empresa.CGE_NUM_END.ToString(),
                        NumeroInscricao = empresa.CGE_TIPO_INSCR == 1
                        ? empresa.CGE_NUM_INSCR.ToString().PadLeft(14, '0').Insert(12, "-").Insert(8, "/").Insert(5, ".").Insert(2, ".")
                        : empresa.CGE_NUM_INSCR.ToString().PadLeft(12, '0').Insert(10, "/").Insert(5, ".").Insert(2, "."),
                        Bairro = empresa.CGE_BAI,
                        Cep = empresa.CGE_CEP.ToString().PadLeft(5, '0') + "-" + empresa.CGE_CCEP.ToString().PadLeft(3, '0'),
                        Cidade = empresa.CGE_CID,
                        Estado = empresa.CGE_EST,
                        RazaoSocial = informacaoAdicionalEmpresa?.CPE_RAZ_SOC ?? empresa.CGE_NOME
                    },
                    Calculo = new EnvelopePagamentoDTO.CalculoDTO
                    {
                        SalarioBase = new EnvelopePagamentoDTO.ValorDTO(calculoFolha.MFO_SAL_FUN),
                        SalarioINSS =
                            new EnvelopePagamentoDTO.ValorDTO(calculoFolha.MFO_BAS_INSA + calculoFolha.MFO_BAS_IN13),
                        CalculoFGTS =
                            new EnvelopePagamentoDTO.ValorDTO(calculoFolha.MFO_BAS_FGSA + calculoFolha.MFO_BAS_FG13),
                        FGTSMes = new EnvelopePagamentoDTO.ValorDTO(calculoFolha.MFO_VAL_FGSA + calculoFolha.MFO_VAL_FG13),
                        CalculoIRRF =
                            new EnvelopePagamentoDTO.ValorDTO(calculoFolha.MFO_BAS_IRSA + calculoFolha.MFO_BAS_IR13 +
                                                              calculoFolha.MFO_BAS_IRFE),
                        FaixaIRRF = calculoFolha.MFO_FXA_IRSA
                    },
                    Funcionario = new EnvelopePagamentoDTO.FuncionarioDTO
                    {
                        Admissao = DateTimeUtils.Date.ToString(funcionario.FUN_DT_ADM, null),
                        CBO = funcao.CBO_COD_CBO_2000.ToString().PadLeft(5, '0') + "-" +
                              funcao.CBO_SEQ_CBO_2000.ToString().PadLeft(2, '0'),
                        Codigo = funcionario.FUN_COD_FUN + "/" + int.Parse(periodoMovimento.ToString().Substring(4)),
                        Cargo = funcao.CBO_DES_CBO,
                        Departamento = funcionario.FUN_COD_DEP.ToString().PadLeft(5, '0') + "/" +
                                       funcionario.FUN_COD_SET.ToString().PadLeft(5, '0') + "/" +
                                       funcionario.FUN_COD_SEC.ToString().PadLeft(5, '0'),
                        NomeFuncionario = funcionario.FUN_NOME_FUN,
                        PIS = funcionario.PisFormatado
                    }
                };

            //Eventos
            var movimentoCartaoFolha = _movimentoCartaoFolhaServico.RetornarTodosPorFuncionarioPorPeriodo(empresaId, estabelecimentoId, matricula, periodoMovimento, tipoPeriodo);

            // Adds calculation amounts as extra event rows with fixed codes 904, 905 and 906. Each
            // row is added only when its amount is positive. The reference is the rate, or
            // MFO_NUM_FIL for code 906.
            if (calculoFolha.MFO_VAL_INSA > 0)
            {
                movimentoCartaoFolha.Add(new MovimentoCartaoFolha
                {
                    MCF_REF_EVE = calculoFolha.MFO_ALIQ_INSA,
                    MCF_VAL_EVE = calculoFolha.MFO_VAL_INSA,
                    MCF_COD_EVE = 904
                });
            }
            if (calculoFolha.MFO_VAL_IN13 > 0)
            {
                movimentoCartaoFolha.Add(new MovimentoCartaoFolha
                {
                    MCF_REF_EVE = calculoFolha.MFO_ALIQ_IN13,
                    MCF_VAL_EVE = calculoFolha.MFO_VAL_IN13,
                    MCF_COD_EVE = 905
                });
            }
            if (calculoFolha.MFO_SAL_FAM > 0)
            {
                movimentoCartaoFolha.Add(new MovimentoCartaoFolha
                {
                    MCF_REF_EVE = calculoFolha.MFO_NUM_FIL,
                    MCF_VAL_EVE = calculoFolha.MFO_SAL_FAM,
                    MCF_COD_EVE = 906
                });
            }
            // The tax table is read only when at least one of the three amounts is positive. If
            // RetornarPorPeriodo returns null, no 901–903 row is added even when amounts exist.
            if (calculoFolha.MFO_VAL_IRSA > 0 || calculoFolha.MFO_VAL_IRFE > 0 || calculoFolha.MFO_VAL_IR13 > 0)
            {
                var tributos = _tributoServico.RetornarPorPeriodo(periodoMovimento);
                if (tributos != null)
                {
                    // Each row's reference is the value RetornarTributoPorFaixa gives for that
                    // amount's own band field.
                    if (calculoFolha.MFO_VAL_IRSA > 0)
                    {
                        movimentoCartaoFolha.Add(new MovimentoCartaoFolha
                        {
                            MCF_REF_EVE = RetornarTributoPorFaixa(calculoFolha.MFO_FXA_IRSA, tributos),
                            MCF_VAL_EVE = calculoFolha.MFO_VAL_IRSA,
                            MCF_COD_EVE = 901
                        });
                    }
                    if (calculoFolha.MFO_VAL_IRFE > 0)
                    {
                        movimentoCartaoFolha.Add(new MovimentoCartaoFolha
                        {
                            MCF_REF_EVE = RetornarTributoPorFaixa(calculoFolha.MFO_FXA_IRFE, tributos),
                            MCF_VAL_EVE = calculoFolha.MFO_VAL_IRFE,
                            MCF_COD_EVE = 902
                        });
                    }
                    if (calculoFolha.MFO_VAL_IR13 > 0)
                    {
                        movimentoCartaoFolha.Add(new MovimentoCartaoFolha
                        {
                            MCF_REF_EVE = RetornarTributoPorFaixa(calculoFolha.MFO_FXA_IR13, tributos),
                            MCF_VAL_EVE = calculoFolha.MFO_VAL_IR13,
                            MCF_COD_EVE = 903
                        });
                    }
                }
            }

            // All event codes, card and extra alike, are resolved in one call. When
            // RetornarEmpresaCodigo returns 99999, descriptions are read under company 99999
            // instead of empresaId.
            var eventos = _eventoServico.RetornaPorId(_eventoServico.RetornarEmpresaCodigo() == 99999 ? 99999 : empresaId, movimentoCartaoFolha.Select(s => s.MCF_COD_EVE).ToArray());

            // Rows are printed in ascending code order, so the extra 901–906 rows sort among the
            // card events by their codes.
            foreach (var item in movimentoCartaoFolha.OrderBy(s => s.MCF_COD_EVE))
            {
                // Only zero-valued rows are skipped; negative values are still printed.
                if (item.MCF_VAL_EVE != 0)
                {
                    var eventoDTO = new EnvelopePagamentoDTO.EventoDTO()
                    {
                        Codigo = item.MCF_COD_EVE,
                        Descricao = eventos.FirstOrDefault(s => s.EVE_COD_EVE.Equals(item.MCF_COD_EVE))?.EVE_DES_EVE ?? "",
                        Valor = item.MCF_VAL_EVE
                    };

                    // A zero reference leaves Referencia unset rather than wrapping 0 in a
                    // ValorDTO.
                    if (item.MCF_REF_EVE != 0)
                    {
                        eventoDTO.Referencia = new EnvelopePagamentoDTO.ValorDTO(item.MCF_REF_EVE);
                    }
                    fillItems.Add(eventoDTO);
                }
            }

            // Header and events share the same DTO object, while the tax subreport receives only
            // its Calculo part.
            subReportEventos1.DataSource = subReportHeader1.DataSource =  fillItems;
            subReportImposto1.DataSource =  fillItems.Calculo;
         }

        /// <summary>
        /// Delegates to Tributo.RetornarTributoPorFaixa, which maps a band number to the value used
        /// as that row's reference.
        /// </summary>
        private decimal RetornarTributoPorFaixa(decimal faixa, Tributo tributos)
        {
            return tributos.RetornarTributoPorFaixa(faixa);
        }

        /// <summary>
        /// The detail section is 129 mm tall. Header (28 mm), events (from 30 mm, 87 mm tall) and
        /// tax (from 119 mm, 10 mm tall) are stacked, each 168 mm wide, with a 16 mm signature
        /// strip at 170 mm over the full height, inside a 186 mm report. Header, events and tax use
        /// InstanceReportSource around field instances so their DataSource can be set later. The
        /// signature uses a TypeReportSource resolved by type name, so this class never gives it
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.InstanceReportSource instanceReportSource1 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.InstanceReportSource instanceReportSource2 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.InstanceReportSource instanceReportSource3 = new Telerik.Reporting.InstanceReportSource();
            Telerik.Reporting.TypeReportSource typeReportSource1 = new Telerik.Reporting.TypeReportSource();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.subReportHeader1 = new SubReportHeader();
            this.subReportEventos1 = new SubReportEventos();
            this.subReportImposto1 = new SubReportImposto();
            this.detail = new Telerik.Reporting.DetailSection();
            this.subReportHeader = new Telerik.Reporting.SubReport();
            this.subReportEventos = new Telerik.Reporting.SubReport();
            this.subReportImposto = new Telerik.Reporting.SubReport();
            this.subReportAssinatura = new Telerik.Reporting.SubReport();
            ((System.ComponentModel.ISupportInitialize)(this.subReportHeader1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subReportEventos1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subReportImposto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // subReportHeader1
            // 
            this.subReportHeader1.Name = "SubReportHeader";
            // 
            // subReportEventos1
            // 
            this.subReportEventos1.Name = "SubReportEventos";
            // 
            // subReportImposto1
            // 
            this.subReportImposto1.Name = "SubReportImposto";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Mm(129D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.subReportHeader,
            this.subReportEventos,
            this.subReportImposto,
            this.subReportAssinatura});
            this.detail.Name = "detail";
            this.detail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // 
            // subReportHeader
            // 
            this.subReportHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Mm(0.0010012307902798057D), Telerik.Reporting.Drawing.Unit.Mm(0.0010012307902798057D));
            this.subReportHeader.Name = "subReportHeader";
            instanceReportSource1.ReportDocument = this.subReportHeader1;
            this.subReportHeader.ReportSource = instanceReportSource1;
            this.subReportHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Mm(168D), Telerik.Reporting.Drawing.Unit.Mm(28D));
            // 
            // subReportEventos
            // 
            this.subReportEventos.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Mm(0D), Telerik.Reporting.Drawing.Unit.Mm(30.000001907348633D));
            this.subReportEventos.Name = "subReportEventos";
            instanceReportSource2.ReportDocument = this.subReportEventos1;
            this.subReportEventos.ReportSource = instanceReportSource2;
            this.subReportEventos.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Mm(168D), Telerik.Reporting.Drawing.Unit.Mm(87D));
            // 
            // subReportImposto
            // 
            this.subReportImposto.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Mm(0D), Telerik.Reporting.Drawing.Unit.Mm(119D));
            this.subReportImposto.Name = "subReportImposto";
            instanceReportSource3.ReportDocument = this.subReportImposto1;
            this.subReportImposto.ReportSource = instanceReportSource3;
            this.subReportImposto.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Mm(168D), Telerik.Reporting.Drawing.Unit.Mm(10D));
            // 
            // subReportAssinatura
            // 
            this.subReportAssinatura.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Mm(170D), Telerik.Reporting.Drawing.Unit.Mm(0.0010012307902798057D));
            this.subReportAssinatura.Name = "subReportAssinatura";
            typeReportSource1.TypeName = "Cyvafen.Relatorio.EnvelopePagamento.SubReportAssinatura, Cyvafen.Relatorio, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            this.subReportAssinatura.ReportSource = typeReportSource1;
            this.subReportAssinatura.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Mm(16D), Telerik.Reporting.Drawing.Unit.Mm(129D));
            // 
            // RptEnvelopePagamento
            // 
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.detail});
            this.Name = "RptEnvelopePagamento";
            this.PageSettings.ContinuousPaper = false;
            this.PageSettings.Landscape = false;
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Cm(1.5D), Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1});
            this.UnitOfMeasure = Telerik.Reporting.Drawing.UnitType.Mm;
            this.Width = Telerik.Reporting.Drawing.Unit.Mm(186D);
            ((System.ComponentModel.ISupportInitialize)(this.subReportHeader1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subReportEventos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subReportImposto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// The SubReport items are only placeholders on the page; the report objects they display
        /// are the fields below.
        /// </summary>
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.SubReport subReportHeader;
        private Telerik.Reporting.SubReport subReportEventos;
        private Telerik.Reporting.SubReport subReportImposto;
        private Telerik.Reporting.SubReport subReportAssinatura;
        /// <summary>
        /// These instances are the report documents shown by the placeholders and are the objects
        /// PopularRelatorio binds data to.
        /// </summary>
        private SubReportEventos subReportEventos1;
        private SubReportHeader subReportHeader1;
        private SubReportImposto subReportImposto1;
    }
}
