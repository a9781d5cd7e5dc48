using System.Drawing.Printing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Cyvafen.Relatorio.EnvelopePagamento
{
    /// <summary>
    /// Linha de assinatura do funcionário no envelope de pagamento.
    /// </summary>
    public class SubReportAssinatura : Telerik.Reporting.Report
    {
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.TextBox textBoxDeclaracao;
        private Telerik.Reporting.TextBox textBoxData;
        private Telerik.Reporting.TextBox textBoxAssinatura;

        public SubReportAssinatura()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The 16 by 129 mm size must match the slot reserved for it in RptEnvelopePagamento. The
        /// text boxes sit at 0, 60 and 70 mm down that column.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.detail = new Telerik.Reporting.DetailSection();
            this.textBoxDeclaracao = new Telerik.Reporting.TextBox();
            this.textBoxData = new Telerik.Reporting.TextBox();
            this.textBoxAssinatura = new Telerik.Reporting.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Height = Unit.Mm(129D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBoxDeclaracao,
            this.textBoxData,
            this.textBoxAssinatura});
            this.detail.Name = "detail";
            // 
            // textBoxDeclaracao
            // 
            this.textBoxDeclaracao.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxDeclaracao.Name = "textBoxDeclaracao";
            this.textBoxDeclaracao.Size = new SizeU(Unit.Mm(16D), Unit.Mm(4D));
            this.textBoxDeclaracao.Style.Font.Size = Unit.Point(8D);
            this.textBoxDeclaracao.Value = "Declaro ter recebido a importância líquida discriminada neste recibo.";
            // 
            // textBoxData
            // 
            this.textBoxData.Location = new PointU(Unit.Mm(0D), Unit.Mm(60D));
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new SizeU(Unit.Mm(16D), Unit.Mm(4D));
            this.textBoxData.Style.Font.Size = Unit.Point(8D);
            this.textBoxData.Value = "____/____/______";
            // 
            // textBoxAssinatura
            // 
            this.textBoxAssinatura.Location = new PointU(Unit.Mm(0D), Unit.Mm(70D));
            this.textBoxAssinatura.Name = "textBoxAssinatura";
            this.textBoxAssinatura.Size = new SizeU(Unit.Mm(16D), Unit.Mm(4D));
            this.textBoxAssinatura.Style.Font.Size = Unit.Point(8D);
            this.textBoxAssinatura.Value = "Assinatura do Funcionário";
            // 
            // SubReportAssinatura
            // 
            this.Items.AddRange(new ReportItemBase[] {
            this.detail});
            this.Name = "SubReportAssinatura";
            this.PageSettings.Margins = new MarginsU(Unit.Mm(0D), Unit.Mm(0D), Unit.Mm(0D), Unit.Mm(0D));
            this.PageSettings.PaperKind = PaperKind.A4;
            styleRule1.Selectors.AddRange(new ISelector[] {
            new TypeSelector(typeof(TextItemBase)),
            new TypeSelector(typeof(HtmlTextBox))});
            styleRule1.Style.Padding.Left = Unit.Point(2D);
            styleRule1.Style.Padding.Right = Unit.Point(2D);
            this.StyleSheet.AddRange(new StyleRule[] {
            styleRule1});
            this.Width = Unit.Mm(16D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
