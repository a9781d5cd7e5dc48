/*
 * Lays out a subreport where each detail row shows CodigoHorario and DescricaoHorarios in bold
 * 8pt. The report binds to odsHorarioFuncionario, which carries only the HorarioFuncionarioDTO
 * type. No data is assigned in this class.
 */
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
    /// Summary description for SubReportHorarioFuncionario.
    /// </summary>
    public class SubReportHorarioFuncionario : Telerik.Reporting.Report
    {
        /// <summary>
        /// The group header and footer hold no items and only add small vertical gaps.
        /// </summary>
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.GroupHeaderSection groupHeaderSection;
        private Telerik.Reporting.GroupFooterSection groupFooterSection;
        private Telerik.Reporting.TextBox textBox2;
        private Telerik.Reporting.TextBox textBox1;
        private Telerik.Reporting.ObjectDataSource odsHorarioFuncionario;

        public SubReportHorarioFuncionario()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Telerik.Reporting.Group group1 = new Telerik.Reporting.Group();
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.groupFooterSection = new Telerik.Reporting.GroupFooterSection();
            this.groupHeaderSection = new Telerik.Reporting.GroupHeaderSection();
            this.detail = new Telerik.Reporting.DetailSection();
            this.textBox2 = new Telerik.Reporting.TextBox();
            this.textBox1 = new Telerik.Reporting.TextBox();
            this.odsHorarioFuncionario = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // groupFooterSection
            // 
            this.groupFooterSection.Height = Unit.Cm(0.13229165971279144D);
            this.groupFooterSection.Name = "groupFooterSection";
            // 
            // groupHeaderSection
            // 
            this.groupHeaderSection.Height = Unit.Cm(0.13229165971279144D);
            this.groupHeaderSection.Name = "groupHeaderSection";
            // 
            // detail
            // 
            this.detail.Height = Unit.Cm(0.3000001013278961D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBox2,
            this.textBox1});
            this.detail.Name = "detail";
            // 
            // textBox2
            // 
            this.textBox2.Location = new PointU(Unit.Cm(0D), Unit.Cm(9.992122068069875E-05D));
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new SizeU(Unit.Cm(1.2000000476837158D), Unit.Cm(0.2998003363609314D));
            this.textBox2.Style.Font.Bold = true;
            this.textBox2.Style.Font.Size = Unit.Point(8D);
            this.textBox2.Value = "= Fields.CodigoHorario";
            // 
            // textBox1
            // 
            this.textBox1.Location = new PointU(Unit.Cm(1.200200080871582D), Unit.Cm(9.992122068069875E-05D));
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new SizeU(Unit.Cm(6.099699974060059D), Unit.Cm(0.2998003363609314D));
            this.textBox1.Style.Font.Bold = true;
            this.textBox1.Style.Font.Size = Unit.Point(8D);
            this.textBox1.Value = "= Fields.DescricaoHorarios";
            // 
            // odsHorarioFuncionario
            // 
            this.odsHorarioFuncionario.DataSource = typeof(HorarioFuncionarioDTO);
            this.odsHorarioFuncionario.Name = "odsHorarioFuncionario";
            // 
            // SubReportHorarioFuncionario
            // 
            this.DataSource = this.odsHorarioFuncionario;
            group1.GroupFooter = this.groupFooterSection;
            group1.GroupHeader = this.groupHeaderSection;
            group1.Name = "group";
            this.Groups.AddRange(new Telerik.Reporting.Group[] {
            group1});
            this.Items.AddRange(new ReportItemBase[] {
            this.groupHeaderSection,
            this.groupFooterSection,
            this.detail});
            this.Name = "SubReportHorarioFuncionario";
            this.PageSettings.Margins = new MarginsU(Unit.Mm(25.399999618530273D), Unit.Mm(25.399999618530273D), Unit.Mm(25.399999618530273D), Unit.Mm(25.399999618530273D));
            this.PageSettings.PaperKind = PaperKind.A4;
            styleRule1.Selectors.AddRange(new ISelector[] {
            new TypeSelector(typeof(TextItemBase)),
            new TypeSelector(typeof(HtmlTextBox))});
            styleRule1.Style.Padding.Left = Unit.Point(2D);
            styleRule1.Style.Padding.Right = Unit.Point(2D);
            this.StyleSheet.AddRange(new StyleRule[] {
            styleRule1});
            this.Width = Unit.Cm(7.3000006675720215D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
