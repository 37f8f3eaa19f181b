/*
 * Declares the controls of a Windows Forms window built from Infragistics grids, data sources,
 * group boxes, editors and dockable panes, along with a few byte constants, and releases them when
 * the form is disposed. A static wrapper around the Win32 LockWindowUpdate call lets callers stop
 * drawing in a window and later restore it. The wrapper reaches the native function only on
 * Windows NT family systems. Disposal first releases the designer component container and then
 * hands over to the base form.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Shared;
using globaldef;
using italiano;
using System.IO.Ports;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;

namespace Centrale1
{
  public partial class Cen1MainForm_p : Form
  {
    byte [] _RamVerifica;

    /// <summary>
    /// EntryPoint binds the native LockWindowUpdate to a private name ending in W32. This lets the
    /// public wrapper below keep the plain name, since two static methods with the same name and
    /// the same IntPtr parameter would clash.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
    static extern bool LockWindowUpdateW32(IntPtr hWndLock);
    /// <summary>
    /// The &amp;&amp; short-circuits: on any platform other than Win32NT the native call is skipped
    /// and false is returned, so no lock is taken there. Under Win32, passing a window handle
    /// disables drawing in that window and passing IntPtr.Zero releases the lock. Only one window
    /// can be locked at a time, and a failed call also yields false.
    /// </summary>
    public static bool LockWindowUpdate(IntPtr hWndLock) { return Environment.OSVersion.Platform == PlatformID.Win32NT && LockWindowUpdateW32(hWndLock); }

    private general.Tag_RAM_Globale _RamGlobale;
    private globaldatatype.DatiAnagrafici _Cliente;
    private globaldatatype _DatiGlobali;
         
    public  ImageList imageList1;

    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
    private Panel panel1;
    private Panel panel3;
    private Panel panel4;
    private UltraDataSource udSms;
    private UltraDataSource udMessVoc;
    private UltraDataSource udParametri;
    private UltraGrid ugMessVoc;
    private UltraGrid ugParametri;
    private UltraDataSource udUscite;
    private UltraDataSource udNumTel;
    private UltraGrid ugUscite;
    private UltraDataSource udFunzNumTel;
    private UltraDataSource udEventi;
    private Panel panel7;
    private Panel panel6;
    private UltraGrid ugNumTel;
    private Panel panel8;
    private UltraGroupBox grpEvMan;
    private UltraGroupBox grpEvScaSim;
    private UltraGroupBox grpEvPer;
    private Label lbDataOraEvMan;
    private Label lbDataOraEvScaSim;
    private Button btInit;
    private Label lbPeriodo;
    private WindowDockingArea windowDockingArea16;
    private WindowDockingArea windowDockingArea17;
    private WindowDockingArea windowDockingArea18;
    private WindowDockingArea windowDockingArea19;
    private WindowDockingArea windowDockingArea20;
    private UltraGroupBox ugContactID;
    private Label lbCIDUte;
    private MaskedTextBox edCodice;
    private WindowDockingArea windowDockingArea25;
    private WindowDockingArea windowDockingArea26;
    private WindowDockingArea windowDockingArea27;
    private WindowDockingArea windowDockingArea28;
    public UltraDockManager ultraDockManager1;
    public AutoHideControl _Cen1MainForm_pAutoHideControl;
    public DockableWindow dockableWindow2;
    public DockableWindow dockableWindow6;
    public DockableWindow dockableWindow7;
    public DockableWindow dockableWindow1;
    public DockableWindow dockableWindow3;
    private WindowDockingArea windowDockingArea10;
    public DockableWindow dockableWindow8;
    public DockableWindow dockableWindow5;
    public UnpinnedTabArea _Cen1MainForm_pUnpinnedTabAreaTop;
    public UnpinnedTabArea _Cen1MainForm_pUnpinnedTabAreaBottom;
    public UnpinnedTabArea _Cen1MainForm_pUnpinnedTabAreaLeft;
    public UnpinnedTabArea _Cen1MainForm_pUnpinnedTabAreaRight;
    private WindowDockingArea windowDockingArea5;
    private WindowDockingArea windowDockingArea12;
    private WindowDockingArea windowDockingArea13;
    private WindowDockingArea windowDockingArea14;
    private ToolStrip toolStrip1;
    private UltraGrid ugEventi;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tbcid;
    private Panel panel9;
    private WindowDockingArea windowDockingArea15;
    private UltraGroupBox ugCodeaccesso;
    private Label lbCodute;
    private MaskedTextBox edcodute;
    private WindowDockingArea windowDockingArea1;
    private Label lbEvTest;
    private Panel pnl_logger;
    private WindowDockingArea windowDockingArea2;
    public DockableWindow dockableWindow10;
    private UltraGrid ugLogger;
    private ToolStrip toolStrip2;
    private ToolStripButton tbLeggiLogger;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton toolStripButton1;
    private ToolStripButton tbSaveLogger;
    public DockableWindow dockableWindow11;
    private WindowDockingArea windowDockingArea3;
    private WindowDockingArea windowDockingArea9;
    private WindowDockingArea windowDockingArea4;
    private WindowDockingArea windowDockingArea8;
    private WindowDockingArea windowDockingArea11;
    private WindowDockingArea windowDockingArea21;
    private WindowDockingArea windowDockingArea22;
    private WindowDockingArea windowDockingArea23;
    private WindowDockingArea windowDockingArea24;
    private WindowDockingArea windowDockingArea29;
    private WindowDockingArea windowDockingArea30;
    public DockableWindow dockableWindow12;
    public UltraStatusBar ultraStatusBar1;
    private Label lbNewUte2;
    private MaskedTextBox edNewCodUte2;
    private UltraGroupBox grpCodinst;
    private Button btncambiacodice;
    private Label lbNew2;
    private MaskedTextBox ednewcodinst2;
    private Label lbNew1;
    private MaskedTextBox ednewcodinst;
    private Label lbCodinst;
    private MaskedTextBox edcodinst;
    private UltraGroupBox grpcodiciacc;
    private ToolStripButton tbpulisci;
    private ToolStripButton tbPrintLogger;
    private ToolStripSeparator toolStripSeparator3;
    private UltraNumericEditor tbPeriodo;
    private UltraGroupBox ultraGroupBox1;
    private Panel pnlVolume;
    private UltraGroupBox gbVolume;
    private UltraLabel ultraLabel2;
    private UltraLabel ultraLabel1;
    private TrackBar trackBar2;
    private TrackBar trackBar1;
    private Label label4;
    private Label label3;
    private Label label1;
    private Label label5;
    private Label label6;
    private Label label7;
    private UltraButton ultraButton1;
    private Label lbNewUte1;
    private MaskedTextBox edNewCodUte;
    private Button btncambiacodiceutente;
    private UltraDateTimeEditor ultraDateTimeEditor1;
    private UltraDateTimeEditor ultraDateTimeEditor2;
    private UltraDateTimeEditor ultraDateTimeEditor3;

    /// <summary>
    /// The values do not follow the order of their suffixes: ROW_PAR3 is 22 while ROW_PAR4 is 18,
    /// and ROW_PAR5 to ROW_PAR8 run on from 23 to 26. Each constant must therefore be used by name
    /// rather than computed from a neighbour.
    /// </summary>
    private const byte ROW_PAR1 = 16;
    private const byte ROW_PAR2 = 17;
    private const byte ROW_PAR3 = 22;
    private const byte ROW_PAR4 = 18;
    private const byte ROW_PAR5 = 23;
    
    private const byte ROW_PAR6 = 24;
    private const byte ROW_PAR7 = 25;
    private const byte ROW_PAR8 = 26;

    /// <summary>
    /// At 27 this follows straight after ROW_PAR8 at 26. All nine constants hold distinct values
    /// between 16 and 27.
    /// </summary>
    private const byte ROW_LIMITE_CRE = 27;

    #pragma warning disable 169
    #pragma warning disable 414

    /// <summary>
    /// The component container is released only when disposing is true, that is on an explicit
    /// Dispose() rather than from the finalizer, where other managed objects may already be
    /// finalized. The null check covers a form whose container was never created. base.Dispose runs
    /// in every case so the Form can release its window handle and child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
