/*
 * Lays out the tax-base section of the pay envelope as a bold title row over one detail row, both
 * with six columns whose detail boxes read fields of EnvelopePagamentoDTO.CalculoDTO. The
 * constructor only calls InitializeComponent, which builds the boxes, adds them to the sections
 * and sets up the data source and style.
 */
using System.Drawing.Printing;
using Cyvafen.Relatorio.DTO;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Cyvafen.Relatorio.EnvelopePagamento
{
    /// <summary>
    /// Bases de cálculo do envelope de pagamento: salário base, INSS, FGTS e IRRF.
    /// </summary>
    public class SubReportImposto : Telerik.Reporting.Report
    {
        private Telerik.Reporting.ReportHeaderSection reportHeaderSection;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.TextBox textBoxTituloSalarioBase;
        private Telerik.Reporting.TextBox textBoxTituloSalarioINSS;
        private Telerik.Reporting.TextBox textBoxTituloCalculoFGTS;
        private Telerik.Reporting.TextBox textBoxTituloFGTSMes;
        private Telerik.Reporting.TextBox textBoxTituloCalculoIRRF;
        private Telerik.Reporting.TextBox textBoxTituloFaixaIRRF;
        private Telerik.Reporting.TextBox textBoxSalarioBase;
        private Telerik.Reporting.TextBox textBoxSalarioINSS;
        private Telerik.Reporting.TextBox textBoxCalculoFGTS;
        private Telerik.Reporting.TextBox textBoxFGTSMes;
        private Telerik.Reporting.TextBox textBoxCalculoIRRF;
        private Telerik.Reporting.TextBox textBoxFaixaIRRF;
        private Telerik.Reporting.ObjectDataSource odsSubReportImposto;

        public SubReportImposto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns start at 0, 30, 60, 90, 120 and 150 mm. Five are 30 mm wide and the last is 18
        /// mm, so they end at 168 mm, the report width. Each title and its value share x and width,
        /// so moving one alone misaligns the column.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.reportHeaderSection = new Telerik.Reporting.ReportHeaderSection();
            this.detail = new Telerik.Reporting.DetailSection();
            this.textBoxTituloSalarioBase = new Telerik.Reporting.TextBox();
            this.textBoxTituloSalarioINSS = new Telerik.Reporting.TextBox();
            this.textBoxTituloCalculoFGTS = new Telerik.Reporting.TextBox();
            this.textBoxTituloFGTSMes = new Telerik.Reporting.TextBox();
            this.textBoxTituloCalculoIRRF = new Telerik.Reporting.TextBox();
            this.textBoxTituloFaixaIRRF = new Telerik.Reporting.TextBox();
            this.textBoxSalarioBase = new Telerik.Reporting.TextBox();
            this.textBoxSalarioINSS = new Telerik.Reporting.TextBox();
            this.textBoxCalculoFGTS = new Telerik.Reporting.TextBox();
            this.textBoxFGTSMes = new Telerik.Reporting.TextBox();
            this.textBoxCalculoIRRF = new Telerik.Reporting.TextBox();
            this.textBoxFaixaIRRF = new Telerik.Reporting.TextBox();
            this.odsSubReportImposto = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // reportHeaderSection
            // 
            this.reportHeaderSection.Height = Unit.Mm(5D);
            this.reportHeaderSection.Items.AddRange(new ReportItemBase[] {
            this.textBoxTituloSalarioBase,
            this.textBoxTituloSalarioINSS,
            this.textBoxTituloCalculoFGTS,
            this.textBoxTituloFGTSMes,
            this.textBoxTituloCalculoIRRF,
            this.textBoxTituloFaixaIRRF});
            this.reportHeaderSection.Name = "reportHeaderSection";
            // 
            // textBoxTituloSalarioBase
            // 
            this.textBoxTituloSalarioBase.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxTituloSalarioBase.Name = "textBoxTituloSalarioBase";
            this.textBoxTituloSalarioBase.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxTituloSalarioBase.Style.Font.Bold = true;
            this.textBoxTituloSalarioBase.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloSalarioBase.Value = "Salário Base";
            // 
            // textBoxTituloSalarioINSS
            // 
            this.textBoxTituloSalarioINSS.Location = new PointU(Unit.Mm(30D), Unit.Mm(0D));
            this.textBoxTituloSalarioINSS.Name = "textBoxTituloSalarioINSS";
            this.textBoxTituloSalarioINSS.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxTituloSalarioINSS.Style.Font.Bold = true;
            this.textBoxTituloSalarioINSS.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloSalarioINSS.Value = "Sal. Contr. INSS";
            // 
            // textBoxTituloCalculoFGTS
            // 
            this.textBoxTituloCalculoFGTS.Location = new PointU(Unit.Mm(60D), Unit.Mm(0D));
            this.textBoxTituloCalculoFGTS.Name = "textBoxTituloCalculoFGTS";
            this.textBoxTituloCalculoFGTS.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxTituloCalculoFGTS.Style.Font.Bold = true;
            this.textBoxTituloCalculoFGTS.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloCalculoFGTS.Value = "Base Cálc. FGTS";
            // 
            // textBoxTituloFGTSMes
            // 
            this.textBoxTituloFGTSMes.Location = new PointU(Unit.Mm(90D), Unit.Mm(0D));
            this.textBoxTituloFGTSMes.Name = "textBoxTituloFGTSMes";
            this.textBoxTituloFGTSMes.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxTituloFGTSMes.Style.Font.Bold = true;
            this.textBoxTituloFGTSMes.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloFGTSMes.Value = "FGTS do Mês";
            // 
            // textBoxTituloCalculoIRRF
            // 
            this.textBoxTituloCalculoIRRF.Location = new PointU(Unit.Mm(120D), Unit.Mm(0D));
            this.textBoxTituloCalculoIRRF.Name = "textBoxTituloCalculoIRRF";
            this.textBoxTituloCalculoIRRF.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxTituloCalculoIRRF.Style.Font.Bold = true;
            this.textBoxTituloCalculoIRRF.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloCalculoIRRF.Value = "Base Cálc. IRRF";
            // 
            // textBoxTituloFaixaIRRF
            // 
            this.textBoxTituloFaixaIRRF.Location = new PointU(Unit.Mm(150D), Unit.Mm(0D));
            this.textBoxTituloFaixaIRRF.Name = "textBoxTituloFaixaIRRF";
            this.textBoxTituloFaixaIRRF.Size = new SizeU(Unit.Mm(18D), Unit.Mm(4D));
            this.textBoxTituloFaixaIRRF.Style.Font.Bold = true;
            this.textBoxTituloFaixaIRRF.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloFaixaIRRF.Value = "Faixa IRRF";
            // 
            // detail
            // 
            this.detail.Height = Unit.Mm(5D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBoxSalarioBase,
            this.textBoxSalarioINSS,
            this.textBoxCalculoFGTS,
            this.textBoxFGTSMes,
            this.textBoxCalculoIRRF,
            this.textBoxFaixaIRRF});
            this.detail.Name = "detail";
            // 
            // textBoxSalarioBase
            // 
            this.textBoxSalarioBase.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxSalarioBase.Name = "textBoxSalarioBase";
            this.textBoxSalarioBase.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxSalarioBase.Style.Font.Size = Unit.Point(8D);
            this.textBoxSalarioBase.Value = "= Fields.SalarioBase.ValorExibicao";
            // 
            // textBoxSalarioINSS
            // 
            this.textBoxSalarioINSS.Location = new PointU(Unit.Mm(30D), Unit.Mm(0D));
            this.textBoxSalarioINSS.Name = "textBoxSalarioINSS";
            this.textBoxSalarioINSS.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxSalarioINSS.Style.Font.Size = Unit.Point(8D);
            this.textBoxSalarioINSS.Value = "= Fields.SalarioINSS.ValorExibicao";
            // 
            // textBoxCalculoFGTS
            // 
            this.textBoxCalculoFGTS.Location = new PointU(Unit.Mm(60D), Unit.Mm(0D));
            this.textBoxCalculoFGTS.Name = "textBoxCalculoFGTS";
            this.textBoxCalculoFGTS.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxCalculoFGTS.Style.Font.Size = Unit.Point(8D);
            this.textBoxCalculoFGTS.Value = "= Fields.CalculoFGTS.ValorExibicao";
            // 
            // textBoxFGTSMes
            // 
            this.textBoxFGTSMes.Location = new PointU(Unit.Mm(90D), Unit.Mm(0D));
            this.textBoxFGTSMes.Name = "textBoxFGTSMes";
            this.textBoxFGTSMes.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxFGTSMes.Style.Font.Size = Unit.Point(8D);
            this.textBoxFGTSMes.Value = "= Fields.FGTSMes.ValorExibicao";
            // 
            // textBoxCalculoIRRF
            // 
            this.textBoxCalculoIRRF.Location = new PointU(Unit.Mm(120D), Unit.Mm(0D));
            this.textBoxCalculoIRRF.Name = "textBoxCalculoIRRF";
            this.textBoxCalculoIRRF.Size = new SizeU(Unit.Mm(30D), Unit.Mm(4D));
            this.textBoxCalculoIRRF.Style.Font.Size = Unit.Point(8D);
            this.textBoxCalculoIRRF.Value = "= Fields.CalculoIRRF.ValorExibicao";
            // 
            // textBoxFaixaIRRF
            // 
            this.textBoxFaixaIRRF.Location = new PointU(Unit.Mm(150D), Unit.Mm(0D));
            this.textBoxFaixaIRRF.Name = "textBoxFaixaIRRF";
            this.textBoxFaixaIRRF.Size = new SizeU(Unit.Mm(18D), Unit.Mm(4D));
            this.textBoxFaixaIRRF.Style.Font.Size = Unit.Point(8D);
            this.textBoxFaixaIRRF.Value = "= Fields.FaixaIRRF";
            // 
            // odsSubReportImposto
            // 
            this.odsSubReportImposto.DataSource = typeof(EnvelopePagamentoDTO.CalculoDTO);
            this.odsSubReportImposto.Name = "odsSubReportImposto";
            // 
            // SubReportImposto
            // 
            this.DataSource = this.odsSubReportImposto;
            this.Items.AddRange(new ReportItemBase[] {
            this.reportHeaderSection,
            this.detail});
            this.Name = "SubReportImposto";
            this.PageSettings.Margins = new MarginsU(Unit.Mm(0D), Unit.Mm(0D), Unit.Mm(0D), Unit.Mm(0D));
            this.PageSettings.PaperKind = PaperKind.A4;
            styleRule1.Selectors.AddRange(new ISelector[] {
            new TypeSelector(typeof(TextItemBase)),
            new TypeSelector(typeof(HtmlTextBox))});
            styleRule1.Style.Padding.Left = Unit.Point(2D);
            styleRule1.Style.Padding.Right = Unit.Point(2D);
            this.StyleSheet.AddRange(new StyleRule[] {
            styleRule1});
            this.Width = Unit.Mm(168D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
