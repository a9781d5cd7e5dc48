/*
 * Telerik subreport that prints one line per `SituacaoDTO` row: situation code, description and
 * total hours. It keeps only rows whose `Id` equals the integer `Id` parameter, which defaults to
 * 0, and sorts them ascending by situation code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Expressions;

namespace Cyvafen.Relatorio.Ocorrencia
{
    public class SubReportFuncionarioTotal
        : Telerik.Reporting.Report
    {
        public SubReportFuncionarioTotal()
        {
            //
            // Required for telerik Reporting designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Static functions exposed to report expressions under their attribute namespaces, so the
        /// total box calls `FormatarHora.FormatarHora(...)`.
        /// </summary>
        public static class MyUserFunctions
        {
            [Telerik.Reporting.Expressions.FunctionAttribute(
            Category = "FormatarHora",
            Namespace = "FormatarHora",
            Description = "Informe a hora em decimal")]
            public static string FormatarHora(decimal hora)
            {
                // Receives the `TotalHorasOcorrencia` field as a decimal and delegates formatting
                // to `DateTimeUtils.Hour.ToString`.
                return Dominio.Utils.DateTimeUtils.Hour.ToString(hora, 2);
            }

            [Telerik.Reporting.Expressions.FunctionAttribute(
            Category = "ConverterMinutosParaHoras",
            Namespace = "ConverterMinutosParaHoras",
            Description = "Informe os minutos")]
            public static string ConverterMinutosParaHoras(decimal totalMinutos)
            {
                // Takes a minute count and delegates to `DateTimeUtils.Minutes.ToString` to
                // produce the text.
                return Dominio.Utils.DateTimeUtils.Minutes.ToString(totalMinutos, 2);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for telerik Reporting designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.StyleRule styleRule2 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Filter filter1 = new Telerik.Reporting.Filter();
            Telerik.Reporting.ReportParameter reportParameter1 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.Sorting sorting1 = new Telerik.Reporting.Sorting();
            this.detail = new Telerik.Reporting.DetailSection();
            this.textBox1 = new Telerik.Reporting.TextBox();
            this.textBox2 = new Telerik.Reporting.TextBox();
            this.totalSituacaoFuncionario = new Telerik.Reporting.TextBox();
            this.objectDataSourceTotais = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(0.40000009536743164D);
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox1,
            this.textBox2,
            this.totalSituacaoFuncionario});
            this.detail.Name = "detail";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(9.992122068069875E-05D), Telerik.Reporting.Drawing.Unit.Cm(9.992122068069875E-05D));
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(0.69990015029907227D), Telerik.Reporting.Drawing.Unit.Cm(0.39990007877349854D));
            this.textBox1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.textBox1.Value = "= Fields.CodigoSituacao";
            // 
            // textBox2
            // 
            this.textBox2.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.80000001192092896D), Telerik.Reporting.Drawing.Unit.Cm(0.00010002215276472270627D));
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.9999997615814209D), Telerik.Reporting.Drawing.Unit.Cm(0.39990007877349854D));
            this.textBox2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.textBox2.Value = "= Fields.DescricaoSituacao";
            // 
            // totalSituacaoFuncionario
            // 
            this.totalSituacaoFuncionario.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(4.8002004623413086D), Telerik.Reporting.Drawing.Unit.Cm(9.9719363788608462E-05D));
            this.totalSituacaoFuncionario.Name = "totalSituacaoFuncionario";
            this.totalSituacaoFuncionario.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.2001996040344238D), Telerik.Reporting.Drawing.Unit.Cm(0.39990028738975525D));
            this.totalSituacaoFuncionario.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(7D);
            this.totalSituacaoFuncionario.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            this.totalSituacaoFuncionario.Value = "= FormatarHora.FormatarHora(Fields.TotalHorasOcorrencia)";
            // 
            // objectDataSourceTotais
            // 
            this.objectDataSourceTotais.DataSource = typeof(Cyvafen.Relatorio.DTO.SituacaoDTO);
            this.objectDataSourceTotais.Name = "objectDataSourceTotais";
            // 
            // SubReportTotais
            // 
            this.DataSource = this.objectDataSourceTotais;
            filter1.Expression = "= Fields.Id";
            filter1.Operator = Telerik.Reporting.FilterOperator.Equal;
            filter1.Value = "= Parameters.Id.Value";
            this.Filters.Add(filter1);
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.detail});
            this.Name = "SubReportTotais";
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273D), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273D), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273D), Telerik.Reporting.Drawing.Unit.Mm(25.399999618530273D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            reportParameter1.Name = "Id";
            reportParameter1.Type = Telerik.Reporting.ReportParameterType.Integer;
            reportParameter1.Value = "0";
            this.ReportParameters.Add(reportParameter1);
            sorting1.Direction = Telerik.Reporting.SortDirection.Asc;
            sorting1.Expression = "= Fields.CodigoSituacao";
            this.Sortings.Add(sorting1);
            styleRule2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.TextItemBase)),
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.HtmlTextBox))});
            styleRule2.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Point(2D);
            styleRule2.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Point(2D);
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule2});
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(6.0004000663757324D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private Telerik.Reporting.DetailSection detail;
        /// <summary>
        /// Set as the report's data source in `InitializeComponent`; its type is `SituacaoDTO`.
        /// </summary>
        private Telerik.Reporting.ObjectDataSource objectDataSourceTotais;
        private Telerik.Reporting.TextBox textBox1;
        private Telerik.Reporting.TextBox textBox2;
        private Telerik.Reporting.TextBox totalSituacaoFuncionario;
    }
}
