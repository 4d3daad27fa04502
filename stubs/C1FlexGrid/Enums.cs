// Stand-in for ComponentOne C1FlexGrid for WinForms (C1.Win.C1FlexGrid): the enums, event
// arguments and delegates that the project's code names. Only the values the callers use, plus
// the defaults the stand-in needs, are declared.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public enum SelectionModeEnum { Default, Cell, Row, RowRange }
    public enum AggregateEnum { Sum }
    public enum AutoSizeFlags { None, AllRows }
    [Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1 }
    public enum TextAlignEnum { GeneralCenter, LeftCenter, CenterCenter, RightCenter }
    public enum KeyActionEnum { MoveDown, MoveAcross, MoveAcrossOut }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum AllowSortingEnum { None, SingleColumn }
    public enum AllowMergingEnum { None, Nodes }
    public enum AllowResizingEnum { None, Columns }
    public enum AllowFiltering { Default, ByValue, None }
    public enum BorderStyleEnum { None, Flat }
    public enum BorderDirEnum { Both, Horizontal, Vertical }
    [Flags] public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, Complete = 3 }
    public enum SubtotalPositionEnum { AboveData, BelowData }
    public enum SortFlags { Ascending, Descending }
    public enum CellStyleEnum
    {
        Normal, Fixed, Alternate, Highlight,
        Subtotal0, Subtotal1, Subtotal2, Subtotal3, Subtotal4, Subtotal5, GrandTotal
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>
    /// Unlike the library's arguments, these carry no Style, Text, Image or Handled, so a handler
    /// can only paint over the cell, not change what the grid draws.
    /// </summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int row, int col, Graphics graphics, Rectangle bounds)
        { Row = row; Col = col; Graphics = graphics; Bounds = bounds; }
        public int Row { get; }
        public int Col { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>Raised after the user drags a column header to a new place.</summary>
    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int col, int position) { Col = col; Position = position; }
        public int Col { get; }
        public int Position { get; }
    }
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);
}
