// Stand-in for Telerik Reporting (commercial, not served): the report model that Cyvafen.Relatorio (005) builds.
// A report holds sections of items (text boxes, sub-reports), a data source and parameters;
// Processing.ReportProcessor renders it (see Processing.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public class ReportItemBase
    {
        public string Name { get; set; }
        public PointU Location { get; set; }
        public SizeU Size { get; set; }
        public Style Style { get; } = new Style();
        public bool Visible { get => Style.Visible; set => Style.Visible = value; }
    }

    public class ReportItemCollection : List<ReportItemBase> { }

    public abstract class SectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
        public ReportItemCollection Items { get; } = new ReportItemCollection();
        internal abstract int Ordem { get; }
    }

    public class ReportHeaderSection : SectionBase { internal override int Ordem => 0; }
    public class GroupHeaderSection : SectionBase { internal override int Ordem => 1; }
    public class DetailSection : SectionBase { internal override int Ordem => 2; }
    public class GroupFooterSection : SectionBase { internal override int Ordem => 3; }
    public class ReportFooterSection : SectionBase { internal override int Ordem => 4; }

    public class Group
    {
        public string Name { get; set; }
        public GroupHeaderSection GroupHeader { get; set; }
        public GroupFooterSection GroupFooter { get; set; }
    }

    public class TextItemBase : ReportItemBase
    {
        public string Value { get; set; }
    }

    public class TextBox : TextItemBase { }

    public class HtmlTextBox : TextItemBase { }

    public class SubReport : ReportItemBase
    {
        public ReportSource ReportSource { get; set; }
    }

    public class ObjectDataSource
    {
        public string Name { get; set; }
        /// <summary>
        /// A Type placed here yields no rows in this stub's processor, whereas Telerik's
        /// ObjectDataSource creates the type and reads its data through the method that DataMember
        /// names.
        /// </summary>
        public object DataSource { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameterCollection : List<ReportParameter>
    {
        public ReportParameter this[string name] => Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public abstract class ReportSource { }

    public class InstanceReportSource : ReportSource
    {
        public Report ReportDocument { get; set; }
    }

    public class TypeReportSource : ReportSource
    {
        public string TypeName { get; set; }
    }

    public class PageSettings
    {
        public bool ContinuousPaper { get; set; }
        public bool Landscape { get; set; }
        public MarginsU Margins { get; set; }
        public PaperKind PaperKind { get; set; }
    }

    public class Report : ReportItemBase, ISupportInitialize
    {
        public ReportItemCollection Items { get; } = new ReportItemCollection();
        public List<Group> Groups { get; } = new List<Group>();
        public ReportParameterCollection ReportParameters { get; } = new ReportParameterCollection();
        public List<StyleRule> StyleSheet { get; } = new List<StyleRule>();
        public PageSettings PageSettings { get; } = new PageSettings();
        public UnitType UnitOfMeasure { get; set; }
        public Unit Width { get; set; }
        public object DataSource { get; set; }

        /// <summary>Fires when the report is processed, before its data source is read.</summary>
        public event EventHandler ItemDataBinding;

        internal void AoVincularDados() => ItemDataBinding?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() { }
    }
}
