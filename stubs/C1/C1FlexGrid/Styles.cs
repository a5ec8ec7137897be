// Stand-in for the commercial ComponentOne C1FlexGrid (C1.Win.C1FlexGrid), written from its callers in 001_ZENMETORUtil:
// cell styles, the grid's style collection, cell ranges and the cursor-change arguments.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Colours and font of a cell. Empty colours and a null font are taken from the style beneath.</summary>
    public class CellStyle
    {
        internal C1FlexGrid Grid;
        private Color backColor, foreColor;
        private Font font;
        internal bool? wordWrap;

        internal CellStyle(C1FlexGrid grid, string name, CellStyle basedOn)
        {
            Grid = grid;
            Name = name;
            if (basedOn == null) return;
            backColor = basedOn.backColor; foreColor = basedOn.foreColor; font = basedOn.font; wordWrap = basedOn.wordWrap;
        }

        public string Name { get; private set; }
        public Color BackColor { get { return backColor; } set { backColor = value; Grid?.Changed(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Grid?.Changed(); } }
        public Font Font { get { return font; } set { font = value; Grid?.Changed(); } }
        public bool WordWrap { get { return wordWrap ?? false; } set { wordWrap = value; Grid?.Changed(); } }
    }

    /// <summary>The grid's named styles: the built-in ones (Normal, Fixed, Frozen, Focus and the subtotal styles) and those added by name.</summary>
    public class CellStyleCollection
    {
        private readonly C1FlexGrid grid;
        private readonly List<CellStyle> items = new List<CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid) { this.grid = grid; Reset(); }

        /// <summary>Puts back only the built-in styles with their default colours.</summary>
        internal void Reset()
        {
            items.Clear();
            Add("Normal").BackColor = SystemColors.Window;
            Normal.ForeColor = SystemColors.WindowText;
            Add("Fixed").BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Add("Frozen");
            Add("Focus").BackColor = Color.FromArgb(200, 220, 245);
            foreach (string name in Enum.GetNames(typeof(CellStyleEnum))) Add(name);
        }

        public CellStyle Normal => this["Normal"];
        public CellStyle Fixed => this["Fixed"];
        public CellStyle Frozen => this["Frozen"];
        public CellStyle Focus => this["Focus"];

        /// <summary>The style of that name (any casing), or null.</summary>
        public CellStyle this[string name] => items.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public CellStyle this[CellStyleEnum style] => this[style.ToString()];

        public CellStyle Add(string name) => Add(name, null);

        /// <summary>Adds a style copying basedOn's settings; a style of the same name is replaced.</summary>
        public CellStyle Add(string name, CellStyle basedOn)
        {
            CellStyle style = new CellStyle(grid, name, basedOn);
            int i = items.FindIndex(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) items[i] = style; else items.Add(style);
            return style;
        }

        public int IndexOf(CellStyle style) => items.IndexOf(style);
    }

    /// <summary>A block of cells from (r1,c1) to (r2,c2); its style is that of its top-left cell, and setting it sets every cell.</summary>
    public struct CellRange
    {
        private readonly C1FlexGrid grid;
        public int r1, c1, r2, c2;

        internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public CellStyle Style
        {
            get { return grid?.GetCellStyle(r1, c1); }
            set { grid?.SetCellStyle(this, value); }
        }

        /// <summary>A new unnamed style, copied from the current one, given to every cell of this range alone.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle style = new CellStyle(grid, null, Style);
                Style = style;
                return style;
            }
        }
    }

    /// <summary>The cursor cell before and after a move.</summary>
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
    }
}
