// Stand-in for Telerik Reporting (commercial, not served): the layout types that Cyvafen.Relatorio (005) sets.
// Sizes and styles are kept as given; the plain renderer only reads Location and Visible.
using System;
using System.Collections.Generic;

namespace Telerik.Reporting.Drawing
{
    public enum UnitType { Pixel, Point, Pica, Inch, Mm, Cm }

    public enum BorderType { None, Solid, Dashed, Dotted, Double }

    public struct Unit
    {
        public Unit(double value, UnitType type) { Value = value; Type = type; }
        public double Value { get; }
        public UnitType Type { get; }
        public static Unit Mm(double value) => new Unit(value, UnitType.Mm);
        public static Unit Cm(double value) => new Unit(value, UnitType.Cm);
        public static Unit Point(double value) => new Unit(value, UnitType.Point);
        /// <summary>
        /// Only Cm and Point are converted (72 pt gives 25.4 mm). Pixel, Pica and Inch values pass
        /// through unchanged as millimetres, whereas Telerik's Unit converts between its unit
        /// types.
        /// </summary>
        public double EmMilimetros => Type == UnitType.Cm ? Value * 10 : Type == UnitType.Point ? Value * 25.4 / 72 : Value;
    }

    public struct PointU
    {
        public PointU(Unit x, Unit y) { X = x; Y = y; }
        public Unit X { get; }
        public Unit Y { get; }
    }

    public struct SizeU
    {
        public SizeU(Unit width, Unit height) { Width = width; Height = height; }
        public Unit Width { get; }
        public Unit Height { get; }
    }

    public struct MarginsU
    {
        public MarginsU(Unit left, Unit right, Unit top, Unit bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public Unit Left { get; }
        public Unit Right { get; }
        public Unit Top { get; }
        public Unit Bottom { get; }
    }

    public class BorderStyle { public BorderType Default { get; set; } }

    public class Padding { public Unit Left { get; set; } public Unit Right { get; set; } }

    public class Font { public bool Bold { get; set; } public Unit Size { get; set; } }

    public class Style
    {
        public BorderStyle BorderStyle { get; } = new BorderStyle();
        public Padding Padding { get; } = new Padding();
        public Font Font { get; } = new Font();
        public bool Visible { get; set; } = true;
    }

    public interface ISelector { }

    public class TypeSelector : ISelector
    {
        public TypeSelector(Type type) { Type = type; }
        public Type Type { get; }
    }

    public class StyleRule
    {
        public List<ISelector> Selectors { get; } = new List<ISelector>();
        public Style Style { get; } = new Style();
    }
}
