/*
 * Renders payment-envelope lines as a 168 mm wide table: a bold header row of column titles, one 4
 * mm detail row per event, and a two-row totals footer. The report is handed an
 * EnvelopePagamentoDTO as its data source. On ItemDataBinding the handler copies the three totals
 * into report parameters and swaps the data source for the event list. Detail rows then bind to
 * each event's Codigo, Descricao and ValorExibicao values, while the footer reads the parameters.
 */
using System;
using System.Drawing.Printing;
using Cyvafen.Relatorio.DTO;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Cyvafen.Relatorio.EnvelopePagamento
{
    /// <summary>
    /// Eventos do envelope de pagamento com referência, vencimentos e descontos, e os totais.
    /// </summary>
    public class SubReportEventos : Telerik.Reporting.Report
    {
        private Telerik.Reporting.ReportHeaderSection reportHeaderSection;
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.ReportFooterSection reportFooterSection;
        private Telerik.Reporting.TextBox textBoxTituloCodigo;
        private Telerik.Reporting.TextBox textBoxTituloDescricao;
        private Telerik.Reporting.TextBox textBoxTituloReferencia;
        private Telerik.Reporting.TextBox textBoxTituloVencimentos;
        private Telerik.Reporting.TextBox textBoxTituloDescontos;
        private Telerik.Reporting.TextBox textBoxCodigo;
        private Telerik.Reporting.TextBox textBoxDescricao;
        private Telerik.Reporting.TextBox textBoxReferencia;
        private Telerik.Reporting.TextBox textBoxVencimento;
        private Telerik.Reporting.TextBox textBoxDesconto;
        private Telerik.Reporting.TextBox textBoxTituloTotais;
        private Telerik.Reporting.TextBox textBoxTotalVencimentos;
        private Telerik.Reporting.TextBox textBoxTotalDescontos;
        private Telerik.Reporting.TextBox textBoxTituloLiquido;
        private Telerik.Reporting.TextBox textBoxTotalLiquido;

        public SubReportEventos()
        {
            InitializeComponent();
            this.ItemDataBinding += SubReportEventos_ItemDataBinding;
        }

        /// <summary>
        /// O relatório recebe o envelope inteiro: os totais vão para os parâmetros e os eventos são as linhas do detalhe.
        /// </summary>
        private void SubReportEventos_ItemDataBinding(object sender, EventArgs e)
        {
            var envelope = this.DataSource as EnvelopePagamentoDTO;
            // Null or any source that is not the envelope DTO leaves the report unchanged. This
            // includes the event list already swapped in, so the swap does not repeat.
            if (envelope == null)
                return;

            // Cleared first so a repeated binding does not add a second set of parameters with the
            // same names.
            this.ReportParameters.Clear();
            // These names must match the footer expressions, such as
            // Parameters.TotalVencimentos.Value.
            this.ReportParameters.Add(new ReportParameter("TotalVencimentos", envelope.TotalVencimentos.ValorExibicao));
            this.ReportParameters.Add(new ReportParameter("TotalDescontos", envelope.TotalDescontos.ValorExibicao));
            this.ReportParameters.Add(new ReportParameter("TotalLiquido", envelope.TotalLiquido.ValorExibicao));
            this.DataSource = envelope.Eventos;
        }

        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.reportHeaderSection = new Telerik.Reporting.ReportHeaderSection();
            this.detail = new Telerik.Reporting.DetailSection();
            this.reportFooterSection = new Telerik.Reporting.ReportFooterSection();
            this.textBoxTituloCodigo = new Telerik.Reporting.TextBox();
            this.textBoxTituloDescricao = new Telerik.Reporting.TextBox();
            this.textBoxTituloReferencia = new Telerik.Reporting.TextBox();
            this.textBoxTituloVencimentos = new Telerik.Reporting.TextBox();
            this.textBoxTituloDescontos = new Telerik.Reporting.TextBox();
            this.textBoxCodigo = new Telerik.Reporting.TextBox();
            this.textBoxDescricao = new Telerik.Reporting.TextBox();
            this.textBoxReferencia = new Telerik.Reporting.TextBox();
            this.textBoxVencimento = new Telerik.Reporting.TextBox();
            this.textBoxDesconto = new Telerik.Reporting.TextBox();
            this.textBoxTituloTotais = new Telerik.Reporting.TextBox();
            this.textBoxTotalVencimentos = new Telerik.Reporting.TextBox();
            this.textBoxTotalDescontos = new Telerik.Reporting.TextBox();
            this.textBoxTituloLiquido = new Telerik.Reporting.TextBox();
            this.textBoxTotalLiquido = new Telerik.Reporting.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // reportHeaderSection
            // 
            this.reportHeaderSection.Height = Unit.Mm(5D);
            this.reportHeaderSection.Items.AddRange(new ReportItemBase[] {
            this.textBoxTituloCodigo,
            this.textBoxTituloDescricao,
            this.textBoxTituloReferencia,
            this.textBoxTituloVencimentos,
            this.textBoxTituloDescontos});
            this.reportHeaderSection.Name = "reportHeaderSection";
            // 
            // textBoxTituloCodigo
            // 
            this.textBoxTituloCodigo.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxTituloCodigo.Name = "textBoxTituloCodigo";
            this.textBoxTituloCodigo.Size = new SizeU(Unit.Mm(15D), Unit.Mm(4D));
            this.textBoxTituloCodigo.Style.Font.Bold = true;
            this.textBoxTituloCodigo.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloCodigo.Value = "Cód.";
            // 
            // textBoxTituloDescricao
            // 
            this.textBoxTituloDescricao.Location = new PointU(Unit.Mm(15D), Unit.Mm(0D));
            this.textBoxTituloDescricao.Name = "textBoxTituloDescricao";
            this.textBoxTituloDescricao.Size = new SizeU(Unit.Mm(85D), Unit.Mm(4D));
            this.textBoxTituloDescricao.Style.Font.Bold = true;
            this.textBoxTituloDescricao.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloDescricao.Value = "Descrição";
            // 
            // textBoxTituloReferencia
            // 
            this.textBoxTituloReferencia.Location = new PointU(Unit.Mm(100D), Unit.Mm(0D));
            this.textBoxTituloReferencia.Name = "textBoxTituloReferencia";
            this.textBoxTituloReferencia.Size = new SizeU(Unit.Mm(20D), Unit.Mm(4D));
            this.textBoxTituloReferencia.Style.Font.Bold = true;
            this.textBoxTituloReferencia.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloReferencia.Value = "Referência";
            // 
            // textBoxTituloVencimentos
            // 
            this.textBoxTituloVencimentos.Location = new PointU(Unit.Mm(120D), Unit.Mm(0D));
            this.textBoxTituloVencimentos.Name = "textBoxTituloVencimentos";
            this.textBoxTituloVencimentos.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxTituloVencimentos.Style.Font.Bold = true;
            this.textBoxTituloVencimentos.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloVencimentos.Value = "Vencimentos";
            // 
            // textBoxTituloDescontos
            // 
            this.textBoxTituloDescontos.Location = new PointU(Unit.Mm(144D), Unit.Mm(0D));
            this.textBoxTituloDescontos.Name = "textBoxTituloDescontos";
            this.textBoxTituloDescontos.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxTituloDescontos.Style.Font.Bold = true;
            this.textBoxTituloDescontos.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloDescontos.Value = "Descontos";
            // 
            // detail
            // 
            this.detail.Height = Unit.Mm(4D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBoxCodigo,
            this.textBoxDescricao,
            this.textBoxReferencia,
            this.textBoxVencimento,
            this.textBoxDesconto});
            this.detail.Name = "detail";
            // 
            // textBoxCodigo
            // 
            this.textBoxCodigo.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxCodigo.Name = "textBoxCodigo";
            this.textBoxCodigo.Size = new SizeU(Unit.Mm(15D), Unit.Mm(4D));
            this.textBoxCodigo.Style.Font.Size = Unit.Point(8D);
            this.textBoxCodigo.Value = "= Fields.Codigo";
            // 
            // textBoxDescricao
            // 
            this.textBoxDescricao.Location = new PointU(Unit.Mm(15D), Unit.Mm(0D));
            this.textBoxDescricao.Name = "textBoxDescricao";
            this.textBoxDescricao.Size = new SizeU(Unit.Mm(85D), Unit.Mm(4D));
            this.textBoxDescricao.Style.Font.Size = Unit.Point(8D);
            this.textBoxDescricao.Value = "= Fields.Descricao";
            // 
            // textBoxReferencia
            // 
            this.textBoxReferencia.Location = new PointU(Unit.Mm(100D), Unit.Mm(0D));
            this.textBoxReferencia.Name = "textBoxReferencia";
            this.textBoxReferencia.Size = new SizeU(Unit.Mm(20D), Unit.Mm(4D));
            this.textBoxReferencia.Style.Font.Size = Unit.Point(8D);
            this.textBoxReferencia.Value = "= Fields.Referencia.ValorExibicao";
            // 
            // textBoxVencimento
            // 
            this.textBoxVencimento.Location = new PointU(Unit.Mm(120D), Unit.Mm(0D));
            this.textBoxVencimento.Name = "textBoxVencimento";
            this.textBoxVencimento.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxVencimento.Style.Font.Size = Unit.Point(8D);
            this.textBoxVencimento.Value = "= Fields.Vencimento.ValorExibicao";
            // 
            // textBoxDesconto
            // 
            this.textBoxDesconto.Location = new PointU(Unit.Mm(144D), Unit.Mm(0D));
            this.textBoxDesconto.Name = "textBoxDesconto";
            this.textBoxDesconto.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxDesconto.Style.Font.Size = Unit.Point(8D);
            this.textBoxDesconto.Value = "= Fields.Desconto.ValorExibicao";
            // 
            // reportFooterSection
            // 
            this.reportFooterSection.Height = Unit.Mm(10D);
            this.reportFooterSection.Items.AddRange(new ReportItemBase[] {
            this.textBoxTituloTotais,
            this.textBoxTotalVencimentos,
            this.textBoxTotalDescontos,
            this.textBoxTituloLiquido,
            this.textBoxTotalLiquido});
            this.reportFooterSection.Name = "reportFooterSection";
            // 
            // textBoxTituloTotais
            // 
            this.textBoxTituloTotais.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxTituloTotais.Name = "textBoxTituloTotais";
            this.textBoxTituloTotais.Size = new SizeU(Unit.Mm(100D), Unit.Mm(4D));
            this.textBoxTituloTotais.Style.Font.Bold = true;
            this.textBoxTituloTotais.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloTotais.Value = "Totais";
            // 
            // textBoxTotalVencimentos
            // 
            this.textBoxTotalVencimentos.Location = new PointU(Unit.Mm(120D), Unit.Mm(0D));
            this.textBoxTotalVencimentos.Name = "textBoxTotalVencimentos";
            this.textBoxTotalVencimentos.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxTotalVencimentos.Style.Font.Bold = true;
            this.textBoxTotalVencimentos.Style.Font.Size = Unit.Point(8D);
            this.textBoxTotalVencimentos.Value = "= Parameters.TotalVencimentos.Value";
            // 
            // textBoxTotalDescontos
            // 
            this.textBoxTotalDescontos.Location = new PointU(Unit.Mm(144D), Unit.Mm(0D));
            this.textBoxTotalDescontos.Name = "textBoxTotalDescontos";
            this.textBoxTotalDescontos.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxTotalDescontos.Style.Font.Bold = true;
            this.textBoxTotalDescontos.Style.Font.Size = Unit.Point(8D);
            this.textBoxTotalDescontos.Value = "= Parameters.TotalDescontos.Value";
            // 
            // textBoxTituloLiquido
            // 
            this.textBoxTituloLiquido.Location = new PointU(Unit.Mm(100D), Unit.Mm(5D));
            this.textBoxTituloLiquido.Name = "textBoxTituloLiquido";
            this.textBoxTituloLiquido.Size = new SizeU(Unit.Mm(44D), Unit.Mm(4D));
            this.textBoxTituloLiquido.Style.Font.Bold = true;
            this.textBoxTituloLiquido.Style.Font.Size = Unit.Point(8D);
            this.textBoxTituloLiquido.Value = "Valor Líquido";
            // 
            // textBoxTotalLiquido
            // 
            this.textBoxTotalLiquido.Location = new PointU(Unit.Mm(144D), Unit.Mm(5D));
            this.textBoxTotalLiquido.Name = "textBoxTotalLiquido";
            this.textBoxTotalLiquido.Size = new SizeU(Unit.Mm(24D), Unit.Mm(4D));
            this.textBoxTotalLiquido.Style.Font.Bold = true;
            this.textBoxTotalLiquido.Style.Font.Size = Unit.Point(8D);
            this.textBoxTotalLiquido.Value = "= Parameters.TotalLiquido.Value";
            // 
            // SubReportEventos
            // 
            this.Items.AddRange(new ReportItemBase[] {
            this.reportHeaderSection,
            this.detail,
            this.reportFooterSection});
            this.Name = "SubReportEventos";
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
