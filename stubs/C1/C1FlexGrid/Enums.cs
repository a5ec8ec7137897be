// Stand-in for the commercial ComponentOne C1FlexGrid (C1.Win.C1FlexGrid), written from its callers in 001_ZENMETORUtil:
// the enumerations those callers name.
namespace C1.Win.C1FlexGrid
{
    /// <summary>Both modes highlight the cursor's whole row.</summary>
    public enum SelectionModeEnum { Row, RowRange }
    public enum VisualStyle { Office2007Silver }
    /// <summary>What Enter does inside the grid: None leaves the key to the form.</summary>
    public enum KeyActionEnum { None }
    public enum AllowResizingEnum { None, Both }
    public enum AllowSortingEnum { None, SingleColumn }
    public enum AllowDraggingEnum { None, Both }
    public enum FocusRectEnum { None }
    /// <summary>LeftCenter is the default alignment of a column that sets none.</summary>
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
    public enum NodeTypeEnum { Parent }
    /// <summary>The built-in subtotal styles; each is found in Styles under its own name.</summary>
    public enum CellStyleEnum { GrandTotal, Subtotal0, Subtotal1, Subtotal2 }
}
