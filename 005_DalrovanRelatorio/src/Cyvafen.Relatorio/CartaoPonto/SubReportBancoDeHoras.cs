/*
 * Builds a bank-of-hours subreport for one employee registration over a period: a header with a
 * previous-balance line and a table of date, debit, credit and balance rows. The keyed constructor
 * stores the employee keys and the period, then hooks ItemDataBinding. When the report binds,
 * RetornarBancoDeHoras calls CyvaFenServico.CalcularBancoDeHoras and splits the result. The
 * undated entry goes to txtSaldoAnterior, and the dated entries become BancoHorasDTO rows in
 * odsBancoDeHoras, which feeds table1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Cyvafen.Dominio.Utils;
using Cyvafen.Relatorio.DTO;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using DALRIRIO.Servico.CyvaFen;

namespace Cyvafen.Relatorio.CartaoPonto
{
    /// <summary>
    /// Summary description for SubReportBancoDeHoras.
    /// </summary>
    public class SubReportBancoDeHoras : Telerik.Reporting.Report
    {
        private readonly decimal _codEmpresa;
        private readonly decimal _codEstabelecimento;
        private readonly decimal _matricula;
        /// <summary>
        /// These DateTime.Now defaults remain only when the parameterless constructor is used,
        /// since that path never assigns the period.
        /// </summary>
        private readonly DateTime _periodoInicial = DateTime.Now;
        private readonly DateTime _periodoFinal = DateTime.Now;

        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.GroupHeaderSection groupHeaderSection;
        private Telerik.Reporting.GroupFooterSection groupFooterSection;
        private Telerik.Reporting.TextBox txtBancoDeHoras;
        private Telerik.Reporting.TextBox textBox1;
        private Telerik.Reporting.TextBox txtSaldoAnterior;
        private Telerik.Reporting.ObjectDataSource odsBancoDeHoras;
        private Telerik.Reporting.Table table1;
        private Telerik.Reporting.TextBox textBox11;
        private Telerik.Reporting.TextBox textBox13;
        private Telerik.Reporting.TextBox textBox15;
        private Telerik.Reporting.TextBox textBox17;
        private Telerik.Reporting.TextBox textBox10;
        private Telerik.Reporting.TextBox textBox12;
        private Telerik.Reporting.TextBox textBox14;
        private Telerik.Reporting.TextBox textBox16;

        /// <summary>
        /// Does not subscribe to ItemDataBinding, so the table keeps its type-only data source and
        /// the previous balance stays blank.
        /// </summary>
        public SubReportBancoDeHoras()
        {
            InitializeComponent();
        }

        public SubReportBancoDeHoras(decimal codEmpresa, decimal codEstabelecimento, decimal matricula, 
            DateTime periodoInicial, DateTime periodoFinal)
        {
            InitializeComponent();

            // Fetching at binding time rather than here means the service is called each time the
            // report item is bound.
            this.ItemDataBinding += new EventHandler(SubReportBancoDeHoras_ItemDataBinding);
            _codEmpresa = codEmpresa;
            _codEstabelecimento = codEstabelecimento;
            _matricula = matricula;
            _periodoInicial = periodoInicial;
            _periodoFinal = periodoFinal;
        }

        void SubReportBancoDeHoras_ItemDataBinding(object sender, EventArgs e)
        {
            string sSaldoAnterior;
            IList<BancoHorasDTO> bancoHoras = RetornarBancoDeHoras(_codEmpresa, _codEstabelecimento, _matricula, _periodoInicial, _periodoFinal, out sSaldoAnterior);
            // table1 reads this ObjectDataSource, so replacing its DataSource here changes the
            // table rows.
            this.odsBancoDeHoras.DataSource = bancoHoras;
            this.txtSaldoAnterior.Value = sSaldoAnterior;
        }

        private IList<BancoHorasDTO> RetornarBancoDeHoras(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime periodoInicial, DateTime periodoFinal, out string saldoAnterior)
        {
            IList<BancoHorasDTO> lstBanco = new List<BancoHorasDTO>();
            var lstBancoHoras = CyvaFenServico.CalcularBancoDeHoras(codigoEmpresa, codigoEstabelecimento, matricula, periodoInicial, periodoFinal);

            // Stays empty when no undated entry is returned; if several are undated, the last one
            // seen wins.
            saldoAnterior = string.Empty;
            foreach (var bancoHora in lstBancoHoras)
            {
                // Saldo anterior, onde a data é nula.
                if (!bancoHora.Data.HasValue)
                {
                    saldoAnterior = bancoHora.saldo;
                    // The undated entry is skipped, so it never appears as a table row.
                    continue;
                }

                // Credit and debit print blank unless their minute count is above zero (e.g.
                // DebitoMinutos 0 gives ""), while the balance is always copied.
                lstBanco.Add(
                    new BancoHorasDTO
                    {
                        Credito = bancoHora.CreditoMinutos > 0 ? bancoHora.credito : string.Empty,
                        Debito = bancoHora.DebitoMinutos > 0 ? bancoHora.debito : string.Empty,
                        Saldo = bancoHora.saldo,
                        Data = DateTimeUtils.Date.ToString(bancoHora.Data.Value)
                    }
                );
            }

            return lstBanco;
        }

        /// <summary>
        /// Lays out the group header (title, previous-balance label and value) and a detail section
        /// holding table1. Its four columns match the header cells in width, and a RowNumber()%2
        /// rule shades rows light gray.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.TableGroup tableGroup1 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.Drawing.FormattingRule formattingRule1 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.Group group1 = new Telerik.Reporting.Group();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.textBox10 = new Telerik.Reporting.TextBox();
            this.textBox12 = new Telerik.Reporting.TextBox();
            this.textBox14 = new Telerik.Reporting.TextBox();
            this.textBox16 = new Telerik.Reporting.TextBox();
            this.groupFooterSection = new Telerik.Reporting.GroupFooterSection();
            this.groupHeaderSection = new Telerik.Reporting.GroupHeaderSection();
            this.txtBancoDeHoras = new Telerik.Reporting.TextBox();
            this.textBox1 = new Telerik.Reporting.TextBox();
            this.txtSaldoAnterior = new Telerik.Reporting.TextBox();
            this.detail = new Telerik.Reporting.DetailSection();
            this.table1 = new Telerik.Reporting.Table();
            this.textBox11 = new Telerik.Reporting.TextBox();
            this.textBox13 = new Telerik.Reporting.TextBox();
            this.textBox15 = new Telerik.Reporting.TextBox();
            this.textBox17 = new Telerik.Reporting.TextBox();
            this.odsBancoDeHoras = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // textBox10
            // 
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new SizeU(Unit.Cm(2.501439094543457D), Unit.Cm(0.27000001072883606D));
            this.textBox10.Style.BorderStyle.Bottom = BorderType.Dashed;
            this.textBox10.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox10.Style.BorderStyle.Top = BorderType.Dashed;
            this.textBox10.Style.TextAlign = HorizontalAlign.Center;
            this.textBox10.Value = "Data";
            // 
            // textBox12
            // 
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new SizeU(Unit.Cm(1.6355302333831787D), Unit.Cm(0.27000001072883606D));
            this.textBox12.Style.BorderStyle.Bottom = BorderType.Dashed;
            this.textBox12.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox12.Style.BorderStyle.Top = BorderType.Dashed;
            this.textBox12.Style.TextAlign = HorizontalAlign.Center;
            this.textBox12.Value = "Débito";
            // 
            // textBox14
            // 
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new SizeU(Unit.Cm(1.4671584367752075D), Unit.Cm(0.27000001072883606D));
            this.textBox14.Style.BorderStyle.Bottom = BorderType.Dashed;
            this.textBox14.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox14.Style.BorderStyle.Top = BorderType.Dashed;
            this.textBox14.Style.TextAlign = HorizontalAlign.Center;
            this.textBox14.Value = "Crédito";
            // 
            // textBox16
            // 
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new SizeU(Unit.Cm(1.7594690322875977D), Unit.Cm(0.27000001072883606D));
            this.textBox16.Style.BorderStyle.Bottom = BorderType.Dashed;
            this.textBox16.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox16.Style.BorderStyle.Top = BorderType.Dashed;
            this.textBox16.Style.TextAlign = HorizontalAlign.Center;
            this.textBox16.StyleName = "";
            this.textBox16.Value = "Saldo";
            // 
            // groupFooterSection
            // 
            this.groupFooterSection.Height = Unit.Cm(0.2677079141139984D);
            this.groupFooterSection.Name = "groupFooterSection";
            // 
            // groupHeaderSection
            // 
            this.groupHeaderSection.Height = Unit.Cm(0.8001997470855713D);
            this.groupHeaderSection.Items.AddRange(new ReportItemBase[] {
            this.txtBancoDeHoras,
            this.textBox1,
            this.txtSaldoAnterior});
            this.groupHeaderSection.Name = "groupHeaderSection";
            // 
            // txtBancoDeHoras
            // 
            this.txtBancoDeHoras.Location = new PointU(Unit.Cm(2.200000286102295D), Unit.Cm(0D));
            this.txtBancoDeHoras.Name = "txtBancoDeHoras";
            this.txtBancoDeHoras.Size = new SizeU(Unit.Cm(2.8999998569488525D), Unit.Cm(0.4999999403953552D));
            this.txtBancoDeHoras.Style.Font.Bold = true;
            this.txtBancoDeHoras.Value = "Banco de Horas";
            // 
            // textBox1
            // 
            this.textBox1.Location = new PointU(Unit.Cm(1.641287922859192D), Unit.Cm(0.4999999403953552D));
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new SizeU(Unit.Cm(2.0999999046325684D), Unit.Cm(0.30000001192092896D));
            this.textBox1.Style.Font.Size = Unit.Point(8D);
            this.textBox1.Value = "Saldo Anterior:";
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.Location = new PointU(Unit.Cm(3.741288185119629D), Unit.Cm(0.5001997947692871D));
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.Size = new SizeU(Unit.Cm(2.0999999046325684D), Unit.Cm(0.30000001192092896D));
            this.txtSaldoAnterior.Style.Font.Size = Unit.Point(8D);
            this.txtSaldoAnterior.Value = "";
            // 
            // detail
            // 
            this.detail.Height = Unit.Cm(0.5399999618530273D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.table1});
            this.detail.Name = "detail";
            // 
            // table1
            // 
            this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(2.501438617706299D)));
            this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(1.6355301141738892D)));
            this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(1.4671595096588135D)));
            this.table1.Body.Columns.Add(new TableBodyColumn(Unit.Cm(1.759468674659729D)));
            this.table1.Body.Rows.Add(new TableBodyRow(Unit.Cm(0.27000001072883606D)));
            this.table1.Body.SetCellContent(0, 0, this.textBox11);
            this.table1.Body.SetCellContent(0, 1, this.textBox13);
            this.table1.Body.SetCellContent(0, 2, this.textBox15);
            this.table1.Body.SetCellContent(0, 3, this.textBox17);
            tableGroup1.Name = "tableGroup";
            tableGroup1.ReportItem = this.textBox10;
            tableGroup2.Name = "tableGroup1";
            tableGroup2.ReportItem = this.textBox12;
            tableGroup3.Name = "tableGroup2";
            tableGroup3.ReportItem = this.textBox14;
            tableGroup4.Name = "group1";
            tableGroup4.ReportItem = this.textBox16;
            this.table1.ColumnGroups.Add(tableGroup1);
            this.table1.ColumnGroups.Add(tableGroup2);
            this.table1.ColumnGroups.Add(tableGroup3);
            this.table1.ColumnGroups.Add(tableGroup4);
            this.table1.DataSource = this.odsBancoDeHoras;
            this.table1.Items.AddRange(new ReportItemBase[] {
            this.textBox11,
            this.textBox13,
            this.textBox15,
            this.textBox17,
            this.textBox10,
            this.textBox12,
            this.textBox14,
            this.textBox16});
            this.table1.Location = new PointU(Unit.Cm(9.982946357922629E-05D), Unit.Cm(1.3632495132753775E-08D));
            this.table1.Name = "table1";
            tableGroup5.Groupings.Add(new Grouping(null));
            tableGroup5.Name = "detailTableGroup";
            this.table1.RowGroups.Add(tableGroup5);
            this.table1.Size = new SizeU(Unit.Cm(7.3635969161987305D), Unit.Cm(0.5400000214576721D));
            this.table1.Style.Font.Size = Unit.Point(8D);
            // 
            // textBox11
            // 
            formattingRule1.Filters.Add(new Filter("= RowNumber()%2", FilterOperator.Equal, "1"));
            formattingRule1.Style.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.textBox11.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule1});
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new SizeU(Unit.Cm(2.501439094543457D), Unit.Cm(0.27000001072883606D));
            this.textBox11.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox11.Style.TextAlign = HorizontalAlign.Center;
            this.textBox11.Value = "= Fields.Data";
            // 
            // textBox13
            // 
            this.textBox13.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule1});
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new SizeU(Unit.Cm(1.6355302333831787D), Unit.Cm(0.27000001072883606D));
            this.textBox13.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox13.Style.TextAlign = HorizontalAlign.Center;
            this.textBox13.Value = "= Fields.Debito";
            // 
            // textBox15
            // 
            this.textBox15.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule1});
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new SizeU(Unit.Cm(1.4671584367752075D), Unit.Cm(0.27000001072883606D));
            this.textBox15.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox15.Style.TextAlign = HorizontalAlign.Center;
            this.textBox15.Value = "= Fields.Credito";
            // 
            // textBox17
            // 
            this.textBox17.ConditionalFormatting.AddRange(new FormattingRule[] {
            formattingRule1});
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new SizeU(Unit.Cm(1.7594690322875977D), Unit.Cm(0.27000001072883606D));
            this.textBox17.Style.BorderStyle.Left = BorderType.Solid;
            this.textBox17.Style.TextAlign = HorizontalAlign.Center;
            this.textBox17.StyleName = "";
            this.textBox17.Value = "= Fields.Saldo";
            // 
            // odsBancoDeHoras
            // 
            this.odsBancoDeHoras.DataSource = typeof(BancoHorasDTO);
            this.odsBancoDeHoras.Name = "odsBancoDeHoras";
            // 
            // SubReportBancoDeHoras
            // 
            group1.GroupFooter = this.groupFooterSection;
            group1.GroupHeader = this.groupHeaderSection;
            group1.Name = "group";
            this.Groups.AddRange(new Telerik.Reporting.Group[] {
            group1});
            this.Items.AddRange(new ReportItemBase[] {
            this.groupHeaderSection,
            this.groupFooterSection,
            this.detail});
            this.Name = "SubReportBancoDeHoras";
            this.PageSettings.BorderStyle.Default = BorderType.Dashed;
            this.PageSettings.Margins = new MarginsU(Unit.Mm(25.399999618530273D), Unit.Mm(25.399999618530273D), Unit.Mm(25.399999618530273D), Unit.Mm(25.399999618530273D));
            this.PageSettings.PaperKind = PaperKind.A4;
            this.Style.BorderStyle.Default = BorderType.Dashed;
            styleRule1.Selectors.AddRange(new ISelector[] {
            new TypeSelector(typeof(TextItemBase)),
            new TypeSelector(typeof(HtmlTextBox))});
            styleRule1.Style.Padding.Left = Unit.Point(2D);
            styleRule1.Style.Padding.Right = Unit.Point(2D);
            this.StyleSheet.AddRange(new StyleRule[] {
            styleRule1});
            this.Width = Unit.Cm(7.363696575164795D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
