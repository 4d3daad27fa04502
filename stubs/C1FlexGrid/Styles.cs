// Stand-in for ComponentOne C1FlexGrid for WinForms (C1.Win.C1FlexGrid): cell styles.
// A style keeps only what was set on it; anything unset comes from its parent (Normal, and
// Normal's from the grid's own Font, ForeColor and the window colour).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellBorder
    {
        readonly CellStyle owner;
        internal BorderStyleEnum? style; internal BorderDirEnum? direction;
        internal int? width; internal Color? color;
        internal CellBorder(CellStyle owner) { this.owner = owner; }
        CellBorder Parent => owner.Parent?.Border;
        public BorderStyleEnum Style { get => style ?? Parent?.Style ?? BorderStyleEnum.Flat; set { style = value; owner.Changed(); } }
        public BorderDirEnum Direction { get => direction ?? Parent?.Direction ?? BorderDirEnum.Both; set { direction = value; owner.Changed(); } }
        public int Width { get => width ?? Parent?.Width ?? 1; set { width = value; owner.Changed(); } }
        public Color Color { get => color ?? Parent?.Color ?? Color.FromArgb(0xD0, 0xD0, 0xD0); set { color = value; owner.Changed(); } }
        internal bool IsSet => style != null || direction != null || width != null || color != null;
    }

    public class CellStyle
    {
        internal readonly CellStyleCollection owner;
        internal Color? backColor, foreColor; internal Font font;
        internal TextAlignEnum? textAlign; internal bool? wordWrap; internal StringTrimming? trimming;

        internal CellStyle(CellStyleCollection owner, string name)
        {
            this.owner = owner; Name = name; Border = new CellBorder(this);
        }

        public string Name { get; }
        internal CellStyle Parent => Name == "Normal" ? null : owner.Normal;
        internal void Changed() => owner.grid.Changed();

        public Color BackColor
        {
            get => backColor ?? Parent?.BackColor ?? SystemColors.Window;
            set { backColor = value; Changed(); }
        }
        public Color ForeColor
        {
            get => foreColor ?? Parent?.ForeColor ?? owner.grid.ForeColor;
            set { foreColor = value; Changed(); }
        }
        public Font Font
        {
            get => font ?? Parent?.Font ?? owner.grid.Font;
            set { font = value; Changed(); }
        }
        public TextAlignEnum TextAlign
        {
            get => textAlign ?? Parent?.TextAlign ?? TextAlignEnum.GeneralCenter;
            set { textAlign = value; Changed(); }
        }
        public bool WordWrap
        {
            get => wordWrap ?? Parent?.WordWrap ?? false;
            set { wordWrap = value; Changed(); }
        }
        public StringTrimming Trimming
        {
            get => trimming ?? Parent?.Trimming ?? StringTrimming.None;
            set { trimming = value; Changed(); }
        }
        public CellBorder Border { get; }

        internal bool IsSet => backColor != null || foreColor != null || font != null || textAlign != null
                               || wordWrap != null || trimming != null || Border.IsSet;
    }

    public class CellStyleCollection
    {
        internal readonly C1FlexGridBase grid;
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<CellStyle> ordered = new List<CellStyle>();

        internal CellStyleCollection(C1FlexGridBase grid)
        {
            this.grid = grid;
            Reset();
        }

        /// <summary>Puts back the built-in styles with their default looks.</summary>
        internal void Reset()
        {
            styles.Clear(); ordered.Clear();
            foreach (CellStyleEnum e in Enum.GetValues(typeof(CellStyleEnum))) Add(e.ToString());
            Fixed.backColor = SystemColors.Control; Fixed.foreColor = SystemColors.ControlText;
            Fixed.Border.color = SystemColors.ControlDark;
            Highlight.backColor = SystemColors.Highlight; Highlight.foreColor = SystemColors.HighlightText;
            this[CellStyleEnum.GrandTotal].backColor = Color.Black; this[CellStyleEnum.GrandTotal].foreColor = Color.White;
            this[CellStyleEnum.Subtotal0].backColor = Color.DimGray; this[CellStyleEnum.Subtotal0].foreColor = Color.White;
            this[CellStyleEnum.Subtotal1].backColor = Color.DarkGray; this[CellStyleEnum.Subtotal1].foreColor = Color.White;
            for (int i = 2; i <= 5; i++) this["Subtotal" + i].backColor = Color.Gainsboro;
        }

        public CellStyle Normal => this["Normal"];
        public CellStyle Alternate => this["Alternate"];
        public CellStyle Fixed => this["Fixed"];
        public CellStyle Highlight => this["Highlight"];
        public CellStyle this[CellStyleEnum style] => this[style.ToString()];
        /// <summary>
        /// This indexer is internal in this stub, but public in the library, so outside code here
        /// reaches a named style only through Add.
        /// </summary>
        internal CellStyle this[string name] => styles.TryGetValue(name, out var s) ? s : null;

        /// <summary>Adds a style with that name, or returns the one that already has it.</summary>
        public CellStyle Add(string name)
        {
            if (styles.TryGetValue(name, out var s)) return s;
            s = new CellStyle(this, name);
            styles[name] = s; ordered.Add(s);
            return s;
        }
    }
}
