/*
 * Lays out the envelope header as one 28 mm detail band of 8-point text boxes. The first row holds
 * company name and period, followed by registration number, street address, postal code, city and
 * state. Two rows of employee data come last. The data source is an ObjectDataSource typed to
 * EnvelopePagamentoDTO, so each box reads a Fields.Empresa or Fields.Funcionario member, and the
 * boxes span a 168 mm width.
 */
using System.Drawing.Printing;
using Cyvafen.Relatorio.DTO;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Cyvafen.Relatorio.EnvelopePagamento
{
    /// <summary>
    /// Cabeçalho do envelope de pagamento: empresa, funcionário e período.
    /// </summary>
    public class SubReportHeader : Telerik.Reporting.Report
    {
        private Telerik.Reporting.DetailSection detail;
        private Telerik.Reporting.TextBox textBoxRazaoSocial;
        private Telerik.Reporting.TextBox textBoxPeriodo;
        private Telerik.Reporting.TextBox textBoxInscricao;
        private Telerik.Reporting.TextBox textBoxEndereco;
        private Telerik.Reporting.TextBox textBoxNumeroEndereco;
        private Telerik.Reporting.TextBox textBoxBairro;
        private Telerik.Reporting.TextBox textBoxCep;
        private Telerik.Reporting.TextBox textBoxCidade;
        private Telerik.Reporting.TextBox textBoxEstado;
        private Telerik.Reporting.TextBox textBoxCodigo;
        private Telerik.Reporting.TextBox textBoxNomeFuncionario;
        private Telerik.Reporting.TextBox textBoxCBO;
        private Telerik.Reporting.TextBox textBoxCargo;
        private Telerik.Reporting.TextBox textBoxDepartamento;
        private Telerik.Reporting.TextBox textBoxAdmissao;
        private Telerik.Reporting.TextBox textBoxPIS;
        private Telerik.Reporting.ObjectDataSource odsSubReportHeader;

        public SubReportHeader()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            this.detail = new Telerik.Reporting.DetailSection();
            this.textBoxRazaoSocial = new Telerik.Reporting.TextBox();
            this.textBoxPeriodo = new Telerik.Reporting.TextBox();
            this.textBoxInscricao = new Telerik.Reporting.TextBox();
            this.textBoxEndereco = new Telerik.Reporting.TextBox();
            this.textBoxNumeroEndereco = new Telerik.Reporting.TextBox();
            this.textBoxBairro = new Telerik.Reporting.TextBox();
            this.textBoxCep = new Telerik.Reporting.TextBox();
            this.textBoxCidade = new Telerik.Reporting.TextBox();
            this.textBoxEstado = new Telerik.Reporting.TextBox();
            this.textBoxCodigo = new Telerik.Reporting.TextBox();
            this.textBoxNomeFuncionario = new Telerik.Reporting.TextBox();
            this.textBoxCBO = new Telerik.Reporting.TextBox();
            this.textBoxCargo = new Telerik.Reporting.TextBox();
            this.textBoxDepartamento = new Telerik.Reporting.TextBox();
            this.textBoxAdmissao = new Telerik.Reporting.TextBox();
            this.textBoxPIS = new Telerik.Reporting.TextBox();
            this.odsSubReportHeader = new Telerik.Reporting.ObjectDataSource();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Height = Unit.Mm(28D);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBoxRazaoSocial,
            this.textBoxPeriodo,
            this.textBoxInscricao,
            this.textBoxEndereco,
            this.textBoxNumeroEndereco,
            this.textBoxBairro,
            this.textBoxCep,
            this.textBoxCidade,
            this.textBoxEstado,
            this.textBoxCodigo,
            this.textBoxNomeFuncionario,
            this.textBoxCBO,
            this.textBoxCargo,
            this.textBoxDepartamento,
            this.textBoxAdmissao,
            this.textBoxPIS});
            this.detail.Name = "detail";
            // 
            // textBoxRazaoSocial
            // 
            this.textBoxRazaoSocial.Location = new PointU(Unit.Mm(0D), Unit.Mm(0D));
            this.textBoxRazaoSocial.Name = "textBoxRazaoSocial";
            this.textBoxRazaoSocial.Size = new SizeU(Unit.Mm(120D), Unit.Mm(4D));
            this.textBoxRazaoSocial.Style.Font.Bold = true;
            this.textBoxRazaoSocial.Style.Font.Size = Unit.Point(8D);
            this.textBoxRazaoSocial.Value = "= Fields.Empresa.RazaoSocial";
            // 
            // textBoxPeriodo
            // 
            this.textBoxPeriodo.Location = new PointU(Unit.Mm(120D), Unit.Mm(0D));
            this.textBoxPeriodo.Name = "textBoxPeriodo";
            this.textBoxPeriodo.Size = new SizeU(Unit.Mm(48D), Unit.Mm(4D));
            this.textBoxPeriodo.Style.Font.Bold = true;
            this.textBoxPeriodo.Style.Font.Size = Unit.Point(8D);
            this.textBoxPeriodo.Value = "= Fields.Periodo";
            // 
            // textBoxInscricao
            // 
            this.textBoxInscricao.Location = new PointU(Unit.Mm(0D), Unit.Mm(5D));
            this.textBoxInscricao.Name = "textBoxInscricao";
            this.textBoxInscricao.Size = new SizeU(Unit.Mm(60D), Unit.Mm(4D));
            this.textBoxInscricao.Style.Font.Size = Unit.Point(8D);
            this.textBoxInscricao.Value = "= Fields.Empresa.NumeroInscricao";
            // 
            // textBoxEndereco
            // 
            this.textBoxEndereco.Location = new PointU(Unit.Mm(0D), Unit.Mm(10D));
            this.textBoxEndereco.Name = "textBoxEndereco";
            this.textBoxEndereco.Size = new SizeU(Unit.Mm(90D), Unit.Mm(4D));
            this.textBoxEndereco.Style.Font.Size = Unit.Point(8D);
            this.textBoxEndereco.Value = "= Fields.Empresa.Endereco";
            // 
            // textBoxNumeroEndereco
            // 
            this.textBoxNumeroEndereco.Location = new PointU(Unit.Mm(90D), Unit.Mm(10D));
            this.textBoxNumeroEndereco.Name = "textBoxNumeroEndereco";
            this.textBoxNumeroEndereco.Size = new SizeU(Unit.Mm(20D), Unit.Mm(4D));
            this.textBoxNumeroEndereco.Style.Font.Size = Unit.Point(8D);
            this.textBoxNumeroEndereco.Value = "= Fields.Empresa.NumeroEndereco";
            // 
            // textBoxBairro
            // 
            this.textBoxBairro.Location = new PointU(Unit.Mm(110D), Unit.Mm(10D));
            this.textBoxBairro.Name = "textBoxBairro";
            this.textBoxBairro.Size = new SizeU(Unit.Mm(58D), Unit.Mm(4D));
            this.textBoxBairro.Style.Font.Size = Unit.Point(8D);
            this.textBoxBairro.Value = "= Fields.Empresa.Bairro";
            // 
            // textBoxCep
            // 
            this.textBoxCep.Location = new PointU(Unit.Mm(0D), Unit.Mm(15D));
            this.textBoxCep.Name = "textBoxCep";
            this.textBoxCep.Size = new SizeU(Unit.Mm(25D), Unit.Mm(4D));
            this.textBoxCep.Style.Font.Size = Unit.Point(8D);
            this.textBoxCep.Value = "= Fields.Empresa.Cep";
            // 
            // textBoxCidade
            // 
            this.textBoxCidade.Location = new PointU(Unit.Mm(25D), Unit.Mm(15D));
            this.textBoxCidade.Name = "textBoxCidade";
            this.textBoxCidade.Size = new SizeU(Unit.Mm(60D), Unit.Mm(4D));
            this.textBoxCidade.Style.Font.Size = Unit.Point(8D);
            this.textBoxCidade.Value = "= Fields.Empresa.Cidade";
            // 
            // textBoxEstado
            // 
            this.textBoxEstado.Location = new PointU(Unit.Mm(85D), Unit.Mm(15D));
            this.textBoxEstado.Name = "textBoxEstado";
            this.textBoxEstado.Size = new SizeU(Unit.Mm(10D), Unit.Mm(4D));
            this.textBoxEstado.Style.Font.Size = Unit.Point(8D);
            this.textBoxEstado.Value = "= Fields.Empresa.Estado";
            // 
            // textBoxCodigo
            // 
            this.textBoxCodigo.Location = new PointU(Unit.Mm(0D), Unit.Mm(20D));
            this.textBoxCodigo.Name = "textBoxCodigo";
            this.textBoxCodigo.Size = new SizeU(Unit.Mm(25D), Unit.Mm(4D));
            this.textBoxCodigo.Style.Font.Bold = true;
            this.textBoxCodigo.Style.Font.Size = Unit.Point(8D);
            this.textBoxCodigo.Value = "= Fields.Funcionario.Codigo";
            // 
            // textBoxNomeFuncionario
            // 
            this.textBoxNomeFuncionario.Location = new PointU(Unit.Mm(25D), Unit.Mm(20D));
            this.textBoxNomeFuncionario.Name = "textBoxNomeFuncionario";
            this.textBoxNomeFuncionario.Size = new SizeU(Unit.Mm(95D), Unit.Mm(4D));
            this.textBoxNomeFuncionario.Style.Font.Bold = true;
            this.textBoxNomeFuncionario.Style.Font.Size = Unit.Point(8D);
            this.textBoxNomeFuncionario.Value = "= Fields.Funcionario.NomeFuncionario";
            // 
            // textBoxCBO
            // 
            this.textBoxCBO.Location = new PointU(Unit.Mm(120D), Unit.Mm(20D));
            this.textBoxCBO.Name = "textBoxCBO";
            this.textBoxCBO.Size = new SizeU(Unit.Mm(48D), Unit.Mm(4D));
            this.textBoxCBO.Style.Font.Size = Unit.Point(8D);
            this.textBoxCBO.Value = "= Fields.Funcionario.CBO";
            // 
            // textBoxCargo
            // 
            this.textBoxCargo.Location = new PointU(Unit.Mm(0D), Unit.Mm(24D));
            this.textBoxCargo.Name = "textBoxCargo";
            this.textBoxCargo.Size = new SizeU(Unit.Mm(60D), Unit.Mm(4D));
            this.textBoxCargo.Style.Font.Size = Unit.Point(8D);
            this.textBoxCargo.Value = "= Fields.Funcionario.Cargo";
            // 
            // textBoxDepartamento
            // 
            this.textBoxDepartamento.Location = new PointU(Unit.Mm(60D), Unit.Mm(24D));
            this.textBoxDepartamento.Name = "textBoxDepartamento";
            this.textBoxDepartamento.Size = new SizeU(Unit.Mm(45D), Unit.Mm(4D));
            this.textBoxDepartamento.Style.Font.Size = Unit.Point(8D);
            this.textBoxDepartamento.Value = "= Fields.Funcionario.Departamento";
            // 
            // textBoxAdmissao
            // 
            this.textBoxAdmissao.Location = new PointU(Unit.Mm(105D), Unit.Mm(24D));
            this.textBoxAdmissao.Name = "textBoxAdmissao";
            this.textBoxAdmissao.Size = new SizeU(Unit.Mm(25D), Unit.Mm(4D));
            this.textBoxAdmissao.Style.Font.Size = Unit.Point(8D);
            this.textBoxAdmissao.Value = "= Fields.Funcionario.Admissao";
            // 
            // textBoxPIS
            // 
            this.textBoxPIS.Location = new PointU(Unit.Mm(130D), Unit.Mm(24D));
            this.textBoxPIS.Name = "textBoxPIS";
            this.textBoxPIS.Size = new SizeU(Unit.Mm(38D), Unit.Mm(4D));
            this.textBoxPIS.Style.Font.Size = Unit.Point(8D);
            this.textBoxPIS.Value = "= Fields.Funcionario.PIS";
            // 
            // odsSubReportHeader
            // 
            this.odsSubReportHeader.DataSource = typeof(EnvelopePagamentoDTO);
            this.odsSubReportHeader.Name = "odsSubReportHeader";
            // 
            // SubReportHeader
            // 
            this.DataSource = this.odsSubReportHeader;
            this.Items.AddRange(new ReportItemBase[] {
            this.detail});
            this.Name = "SubReportHeader";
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
