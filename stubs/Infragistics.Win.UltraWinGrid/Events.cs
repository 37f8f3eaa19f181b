// Stand-in for the Infragistics grid: the event arguments and handlers that UltraGrid raises.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void DoubleClickHeaderEventHandler(object sender, DoubleClickHeaderEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    /// <summary>
    /// The arguments carry nothing in this stub, whereas Infragistics' InitializeLayoutEventArgs
    /// gives the handler the Layout to set up.
    /// </summary>
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);
    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);
    public delegate void BeforeRowRegionScrollEventHandler(object sender, BeforeRowRegionScrollEventArgs e);
    public delegate void ColScrollRegionEventHandler(object sender, ColScrollRegionEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);

    public partial class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class DoubleClickHeaderEventArgs : EventArgs
    {
        public DoubleClickHeaderEventArgs(HeaderBase header) { Header = header; }
        public HeaderBase Header { get; }
    }

    // RestoreOriginalValue: the value being entered is dropped and the cell keeps the one it had.
    public partial class CellDataErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Only this setting is kept here, whereas Infragistics' CellDataErrorEventArgs also has
        /// others, such as StayInEditMode and RaiseErrorEvent.
        /// </summary>
        public bool RestoreOriginalValue { get; set; }
    }

    public partial class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public partial class InitializeLayoutEventArgs : EventArgs { }

    public partial class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; }
    }

    public partial class RowScrollRegionEventArgs : EventArgs { }
    public partial class BeforeRowRegionScrollEventArgs : CancelEventArgs { }
    public partial class ColScrollRegionEventArgs : EventArgs { }

    public partial class BandEventArgs : EventArgs { }
    public partial class BeforeSortChangeEventArgs : CancelEventArgs { }
}
