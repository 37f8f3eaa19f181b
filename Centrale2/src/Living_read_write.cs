/*
 * Shows a checkbox list of data sections and, when its one button is pressed, either reads each
 * checked section from the panel into the shared _ram image or writes each checked section from
 * that image to the panel. The constructor's mode string picks read or write. Both passes open one
 * Comm object, read the firmware revision first, then walk the sections in a fixed order,
 * highlight the current section in navy bold and report progress through the main form's progress
 * bar. A failed Comm call closes the connection and ends the pass at once. After a complete read,
 * the main form's three device nodes and its other lists are rebuilt from _ram; the toolbar only
 * changes which sections are checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using myTreeNode=Infragistics.Win.UltraWinTree.UltraTreeNode;

namespace Centrale2
{
    public partial class Living_read_write : Form
    {
        /// <summary>
        /// Each id is the index of a root node in ultraTree1 and must match the order of the
        /// Nodes.AddRange call in InitializeComponent, where index 0 is the first node added and 13
        /// the last. If either side is reordered, checks, highlights and translated captions land
        /// on the wrong section.
        /// </summary>
        const byte idIMPIANTO = 0; // solo info: nome impianto, gestore, firmware
        const byte idAREE = 1;
        const byte idSCENARI = 2;
        const byte idCODICI = 3;
        const byte idCHIAVI = 4;
        const byte idTIMER = 5;
        const byte idEVENTI = 6;
        const byte idTELEFONO = 7;
        const byte idLOGGER = 8;
        const byte idTERMINALI = 9;
        /// <summary>
        /// Index 10 is the node the designer creates with Visible set to false; the toolbar
        /// handlers still check, uncheck and invert it like every other node.
        /// </summary>
        const byte idMESSAGGI = 10;
        const byte idTASTIERE = 11;
        const byte idPROXI = 12;
        /// <summary>
        /// Highest index, so ultraTree1 has 14 root nodes; this is the count that ClearNodesColor
        /// and the toolbar handlers cover.
        /// </summary>
        const byte idEXPANDER=13;

        //definizioni --------------------
        globaldef.globaldatatype _datiglob;
        /// <summary>
        /// The data image shared with the main form: read steps pass it by ref to Comm to be
        /// filled, write steps send from it, and the rebuild after a read takes the DevPresenti
        /// masks and the Descrizioni arrays from it.
        /// </summary>
        general.Tag_RAM_Globale _ram;
        /// <summary>
        /// The main form supplies the progress bar passed by ref to each Comm step, the _ActiveTab
        /// passed to the firmware check, and the tree and helper methods that LetturaGenerale
        /// refreshes after a read.
        /// </summary>
        formMain _Mainform;
        /// <summary>
        /// Used as both the window caption and the button text, each set in the constructor.
        /// </summary>
        string _chiamante;
        /// <summary>
        /// Passed by ref to the Comm constructor and to LeggiRevisioneFirmware, so those calls can
        /// update this field during a pass.
        /// </summary>
        globaldef.globaldatatype.DatiAnagrafici _Cliente;

        /// <summary>
        /// Set from the last constructor argument and read only by button1_Click to choose between
        /// LetturaGenerale and ScritturaGenerale.
        /// </summary>
        private string _LeggiScrivi;
        //-----------------
        public Living_read_write(ref globaldef.globaldatatype DatiGlobali, 
            ref general.Tag_RAM_Globale ram, formMain MainForm, string chiamante, 
            globaldef.globaldatatype.DatiAnagrafici Cliente, string LeggiScrivi)
        {
            // Must run first: ImpostaLingua and the Text assignments below index into the tree
            // nodes and toolbar tools that InitializeComponent creates.
            InitializeComponent();
            _datiglob = DatiGlobali;
            _ram = ram;
            _Mainform = MainForm;
            _chiamante = chiamante;
            _Cliente = Cliente;
            // Runs only after _datiglob is assigned, because each caption lookup reads its
            // StringheGlobali table.
            ImpostaLingua();
            // The window caption comes from the caller string and replaces the designer's fixed
            // text.
            this.Text = _chiamante;
            _LeggiScrivi = LeggiScrivi;
            // The button caption is the same caller string, replacing the designer placeholder.
            this.button1.Text = _chiamante;
        }
        //--------------------------------------
        private void ImpostaLingua()
        {
            // Each designer placeholder caption is replaced by a lookup in the global string
            // table, passing a numeric id, the table, a second number and true to
            // myLib.StringheFunct.CercaStringa. The IMPIANTO node uses id 9000; the other sections
            // share id 9001 and differ only in the second number.
            this.ultraTree1.Nodes[idIMPIANTO].Text  = myLib.StringheFunct.CercaStringa(9000, _datiglob.StringheGlobali, 100, true);
            this.ultraTree1.Nodes[idAREE].Text      = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true);
            this.ultraTree1.Nodes[idSCENARI].Text   = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 102, true);
            this.ultraTree1.Nodes[idCODICI].Text    = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 104, true);
            this.ultraTree1.Nodes[idCHIAVI].Text    = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 105, true);
            this.ultraTree1.Nodes[idTIMER].Text     = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);
            this.ultraTree1.Nodes[idEVENTI].Text    = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 107, true);
            this.ultraTree1.Nodes[idTELEFONO].Text  = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 108, true);
            this.ultraTree1.Nodes[idLOGGER].Text    = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 109, true);
            this.ultraTree1.Nodes[idTERMINALI].Text = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 110, true);
            this.ultraTree1.Nodes[idMESSAGGI].Text  = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 113, true);
            // The TASTIERE, PROXI and EXPANDER captions use the same 9001 lookups (114, 115, 116)
            // that LetturaGenerale uses for the main form's three device headers, so both trees
            // show matching labels.
            this.ultraTree1.Nodes[idTASTIERE].Text  = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 114, true);
            this.ultraTree1.Nodes[idPROXI].Text     = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 115, true);
            this.ultraTree1.Nodes[idEXPANDER].Text = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 116, true);
            // Tools[0], [1] and [2] are the manager's tools in the order the designer added them
            // (selall, unselAll, invsel), so these three lines translate the select-all, clear-all
            // and invert captions; each lookup passes -1 as the second number.
            this.ultraToolbarsManager1.Tools[0].SharedProps.Caption = myLib.StringheFunct.CercaStringa(9096, _datiglob.StringheGlobali, -1, true);
            this.ultraToolbarsManager1.Tools[1].SharedProps.Caption = myLib.StringheFunct.CercaStringa(71, _datiglob.StringheGlobali, -1, true);
            this.ultraToolbarsManager1.Tools[2].SharedProps.Caption = myLib.StringheFunct.CercaStringa(9351, _datiglob.StringheGlobali, -1, true);
            
        }
        //------------------------
        private void ClearNodesColor()
        {
            // Resets each root node to black and non-bold. It runs before each section is
            // highlighted, so only the current section stands out, and again when a pass ends.
            // Child nodes are not visited.
            for (byte i = 0; i < this.ultraTree1.Nodes.Count; i++)
            {
                this.ultraTree1.Nodes[i].Override.NodeAppearance.ForeColor = Color.Black;
                this.ultraTree1.Nodes[i].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
        }
        //------------------------
        private void LetturaGenerale()
        {
            // One Comm object carries the whole pass. Each early return below calls
            // ChiudiConnessione on it before leaving.
            Comm TestCommFw = new Comm(_ram, _datiglob,ref _Cliente, 0, true);


            // The firmware revision is read before anything else, with _Cliente and the main
            // form's _ActiveTab passed by ref so the call can update them; on failure no section
            // is read and the main form is not rebuilt.
            if (!TestCommFw.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _Mainform._ActiveTab))
            {
                // Closing here releases the link after a failed firmware check; the cursor has not
                // been changed yet, so nothing else needs undoing.
                TestCommFw.ChiudiConnessione();
            }
            else
            {
                // The wait cursor stays on for the whole pass; the normal cursor comes back in
                // each catch block and after the last section.
                this.Cursor = Cursors.WaitCursor;
                
                // Each section has its own try block. An exception inside one section only resets
                // the cursor, and execution moves on to the next checked section on the same open
                // connection.
                try
                {
                    // A section runs only when its node is fully Checked; Unchecked and
                    // Indeterminate nodes are skipped.
                    if (this.ultraTree1.Nodes[idIMPIANTO].CheckedState == CheckState.Checked)
                    {
                        // Highlight pattern used by every section: clear all colours, mark this
                        // node navy and bold, then Refresh so the highlight is painted before the
                        // Comm calls below run on this thread.
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idIMPIANTO].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idIMPIANTO].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // The central parameters must read successfully before the four follow-up
                        // reads. Those four run in this order, and the first one that fails closes
                        // the connection and abandons the rest of the pass, including the
                        // main-form rebuild.
                        if (TestCommFw.LeggiParametriCentrale(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiInfoTelefono(ref _ram)) { TestCommFw.ChiudiConnessione(); return; }
                            if (!TestCommFw.LeggiParametriTelefono(ref _ram, ref _Mainform.toolStripProgressBar1)) { TestCommFw.ChiudiConnessione(); return; }
                            if (!TestCommFw.LeggiParametriTastiere(ref _ram, ref _Mainform.toolStripProgressBar1)) { TestCommFw.ChiudiConnessione(); return; }
                            if (!TestCommFw.LeggiMessTast(ref _ram, ref _Mainform.toolStripProgressBar1)) { TestCommFw.ChiudiConnessione(); return; }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        // Lets pending window messages run between sections, so the highlight and
                        // the progress bar repaint while the pass goes on; button1 is disabled
                        // during the pass, so a queued click cannot start a second one.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    // Only the cursor is reset here; execution continues with the AREE block
                    // below, and the wait cursor is not shown again during the remaining sections.
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idAREE].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idAREE].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idAREE].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // Data first, then descriptions: LeggiDescrizioniAree runs only if
                        // LeggiPartizioni returned true. The 0xffff argument is passed unchanged,
                        // as in every ranged read below.
                        if (TestCommFw.LeggiPartizioni(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiDescrizioniAree(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idSCENARI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idSCENARI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idSCENARI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // Same two-step shape as AREE: LeggiModiInserimento must succeed before
                        // the descriptions are read.
                        if (TestCommFw.LeggiModiInserimento(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiDescrizioniModins(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                
                try
                {
                    // From here on each section repeats the AREE block and only the Comm method
                    // pair and the node index change. Adding a section means copying one block,
                    // adding an id constant and adding a matching tree node in the designer at
                    // that index.
                    if (this.ultraTree1.Nodes[idCODICI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idCODICI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idCODICI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // LeggiCodici then LeggiDescrizioniCodici; either failure closes the
                        // connection and returns.
                        if (TestCommFw.LeggiCodici(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiDescrizioniCodici(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();

                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idCHIAVI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idCHIAVI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idCHIAVI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // LeggiChiavi then LeggiDescrizioniChiavi, with the same early close on
                        // failure.
                        if (TestCommFw.LeggiChiavi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiDescrizioniChiavi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                
                try
                {
                    if (this.ultraTree1.Nodes[idTIMER].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTIMER].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTIMER].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // LeggiTimer then LeggiDescrizioniTimers; the descriptions are read only
                        // when the timer data read succeeded.
                        if (TestCommFw.LeggiTimer(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiDescrizioniTimers(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idEVENTI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idEVENTI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idEVENTI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // EVENTI has a single Comm call and no separate description read.
                        if (!TestCommFw.LeggiEventi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idTELEFONO].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTELEFONO].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTELEFONO].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // LeggiTelefono must succeed before LeggiDescrizioniNumtel runs.
                        if (TestCommFw.LeggiTelefono(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.LeggiDescrizioniNumtel(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idLOGGER].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idLOGGER].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idLOGGER].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // LOGGER has a single call and, unlike the ranged reads, takes no 0xffff
                        // argument.
                        if (!TestCommFw.LeggiLogger(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idTERMINALI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTERMINALI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTERMINALI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // The terminal data must read successfully; the radio steps after it
                        // depend on what is found.
                        if (!TestCommFw.LeggiTerminali(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }

                        // If FindRadioInterface returns false, the section ends without error and
                        // the pass continues. If it returns true, FindRadioExpander must also
                        // succeed, and only then is ReadWlsPgmData called. Example: interface
                        // found but expander not found means the connection is closed and the pass
                        // ends; interface not found means the next section runs.
                        if (TestCommFw.FindRadioInterface(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            if (TestCommFw.FindRadioExpander(ref _ram, ref _Mainform.toolStripProgressBar1))
                            {
                                if (!TestCommFw.ReadWlsPgmData(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                                {
                                    TestCommFw.ChiudiConnessione();
                                    return;
                                }
                            }
                            else
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idTASTIERE].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTASTIERE].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTASTIERE].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // Three-step chain: the configured set is read first, then the per-device
                        // data, then the descriptions; each step runs only if the one before
                        // succeeded.
                        if (TestCommFw.LeggiTastiereConfigurate(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            if (TestCommFw.LeggiTastiere(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                if (!TestCommFw.LeggiDescrizioniTastiere(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                                {
                                    TestCommFw.ChiudiConnessione();
                                    return;
                                }
                            }
                            else
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idPROXI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idPROXI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idPROXI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // PROXI follows the TASTIERE chain: configured set, then data, then
                        // descriptions, stopping at the first failure.
                        if (TestCommFw.LeggiProxiConfigurati(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            if (TestCommFw.LeggiProxi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                if (!TestCommFw.LeggiDescrizioniProxi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                                {
                                    TestCommFw.ChiudiConnessione();
                                    return;
                                }
                            }
                            else
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idEXPANDER].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idEXPANDER].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idEXPANDER].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // LeggiExpanderConfigurati takes only the RAM image and reports no
                        // progress; the expander descriptions are read only when it succeeds.
                        if (TestCommFw.LeggiExpanderConfigurati(ref _ram))
                        {
                            if (!TestCommFw.LeggiDescrizioniExpander(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
                // Reached only when no step returned early. The connection is closed before the
                // main form is rebuilt; the rebuild below makes no Comm calls of its own.
                TestCommFw.ChiudiConnessione();
                this.Cursor = Cursors.Default;
                
                // Drops the last section highlight now that the pass is done.
                ClearNodesColor();
                // Main-form root node 0 is rebuilt from scratch: its children are cleared, its
                // dataset is refilled, and one child is added for each present device.
                _Mainform.ultraTree1.Nodes[0].Nodes.Clear();
                _Mainform.CompilaDataSetTastiere();
                _Mainform.nodoSelezionato = _Mainform.ultraTree1.Nodes[0];
                // Walks each index below general.MAX_NUM_TASTIERE and tests that bit of
                // DevPresenti.Tastiere with IsBitSet16. Example: with bits 0 and 2 set, children
                // keyed chiavi[14]+"$0" and chiavi[14]+"$2" are added, each captioned from
                // Descrizioni.tastiere at that index, and CancellaRiga(0, index) is called for
                // both.
                for (byte tst = 0; tst < general.MAX_NUM_TASTIERE; tst++)
                {
                    if (myLib.general.IsBitSet16(_ram.DevPresenti.Tastiere, tst))
                    {
                        _Mainform.ultraTree1.Nodes[0].Nodes.Add(_Mainform.chiavi[14] + "$" + tst.ToString(), _ram.Descrizioni.tastiere[tst].descrizione);
                        _Mainform.CancellaRiga(0, tst);
                    }
                }

                // The header becomes the translated caption plus the child count; with two present
                // devices it reads "<caption> (2)".
                _Mainform.ultraTree1.Nodes[0].Text = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 114, true) + " (" + _Mainform.ultraTree1.Nodes[0].Nodes.Count.ToString() + ")";

                // nodoSelezionato is pointed at node 1 before that node is cleared and its dataset
                // refilled.
                _Mainform.nodoSelezionato = _Mainform.ultraTree1.Nodes[1];
                
                _Mainform.ultraTree1.Nodes[1].Nodes.Clear();
                _Mainform.CompilaDataSetProxi();
                // Same rebuild for node 1, except that the presence mask DevPresenti.Proxi is
                // tested with IsBitSet64 and the loop bound is general.MAX_NUM_PROXI.
                for (byte prx = 0; prx < general.MAX_NUM_PROXI; prx++)
                {
                    if (myLib.general.IsBitSet64(_ram.DevPresenti.Proxi, prx))
                    {
                        _Mainform.ultraTree1.Nodes[1].Nodes.Add(_Mainform.chiavi[15] + "$" + prx.ToString(), _ram.Descrizioni.proxi[prx].descrizione);
                        _Mainform.CancellaRiga(1, prx);
                    }
                }
                _Mainform.ultraTree1.Nodes[1].Text = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 115, true) + " (" + _Mainform.ultraTree1.Nodes[1].Nodes.Count.ToString() + ")";


                // Node 2 repeats the pattern for DevPresenti.Expander, with child keys built from
                // chiavi[16] and captions from Descrizioni.expander.
                _Mainform.ultraTree1.Nodes[2].Nodes.Clear();
                _Mainform.nodoSelezionato = _Mainform.ultraTree1.Nodes[2];
                _Mainform.CompilaDataSetExpander();
                for (byte exp = 0; exp < general.MAX_NUM_EXPANDER; exp++)
                {
                    if (myLib.general.IsBitSet64(_ram.DevPresenti.Expander, exp))
                    {
                        _Mainform.ultraTree1.Nodes[2].Nodes.Add(_Mainform.chiavi[16] + "$" + exp.ToString(), _ram.Descrizioni.expander[exp].descrizione);
                        _Mainform.CancellaRiga(2, exp);
                    }
                }
                _Mainform.ultraTree1.Nodes[2].Text = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 116, true) + " (" + _Mainform.ultraTree1.Nodes[2].Nodes.Count.ToString() + ")";
                // The remaining main-form lists are refilled from _ram up to each
                // general.MAX_NUM_* limit; each of these calls passes true as well, except
                // aggiungiEventi.
                _Mainform.aggiungiChiavi(general.MAX_NUM_CHIAVI, true);
                _Mainform.aggiungiCodici(general.MAX_NUM_CODICI, true);
                _Mainform.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
                _Mainform.aggiungiModoInserimento(general.MAX_NUM_MODI_INS, true);
                _Mainform.aggiungiPartizioni(general.MAX_NUM_PARTIZIONI, true);
                _Mainform.aggiungiTelefono(general.MAX_NUM_TELEFONO, true);
                _Mainform.aggiungiTimers(general.MAX_NUM_TIMERS, true);
                _Mainform.aggiungiEventi(general.MAX_NUM_EVENTI);
                this.Cursor = Cursors.Default;

            } // if (!TestCommFw.LeggiRevisioneFirmware (Cliente.Firmware, ref Cliente, ram.Centrale.CodiceInstallatore

        }
        //------------------------
        private void ScritturaGenerale()
        {
            // The write pass opens its connection the same way as LetturaGenerale and runs the
            // same firmware check first, with the same close-and-stop on failure.
            Comm TestCommFw = new Comm(_ram, _datiglob, ref _Cliente,0,true);
            if (!TestCommFw.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _Mainform._ActiveTab))
            {
                TestCommFw.ChiudiConnessione();
            }
            else
            {
                // The wait cursor stays on until the pass ends or a catch block restores the
                // normal cursor.
                this.Cursor = Cursors.WaitCursor;
                // Unlike the read pass, an exception in any section resets the cursor, clears the
                // highlight, closes the connection and returns, so no later section is written.
                try
                {
                    if (this.ultraTree1.Nodes[idIMPIANTO].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idIMPIANTO].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idIMPIANTO].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // The central parameters are written first; the four follow-ups then run
                        // in order and stop at the first failure. ScriviInfoTelefono receives _ram
                        // without ref, unlike the other steps.
                        if (TestCommFw.ScriviParametriCentrale(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviInfoTelefono(_ram)) { TestCommFw.ChiudiConnessione(); return; }
                            if (!TestCommFw.ScriviParametriTelefono(ref _ram, ref _Mainform.toolStripProgressBar1)) { TestCommFw.ChiudiConnessione(); return; }
                            if (!TestCommFw.ScriviParametriTastiera(ref _ram, ref _Mainform.toolStripProgressBar1)) { TestCommFw.ChiudiConnessione(); return; }
                            if (!TestCommFw.ScriviMessTast(ref _ram, ref _Mainform.toolStripProgressBar1)) { TestCommFw.ChiudiConnessione(); return; }

                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idAREE].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idAREE].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idAREE].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // Each ranged write sends the data first and the descriptions only after
                        // the data write succeeds, passing 0xffff as the reads do.
                        if (TestCommFw.ScriviPartizioni(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniAree(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idSCENARI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idSCENARI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idSCENARI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // ScriviModiInserimento must succeed before ScriviDescrizioniModins runs.
                        if (TestCommFw.ScriviModiInserimento(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniModins(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idCODICI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idCODICI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idCODICI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // ScriviCodici then ScriviDescrizioniCodici; either failure ends the pass.
                        if (TestCommFw.ScriviCodici(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniCodici(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }

                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idCHIAVI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idCHIAVI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idCHIAVI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // ScriviChiavi then ScriviDescrizioniChiavi, with the same
                        // close-and-return on failure.
                        if (TestCommFw.ScriviChiavi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniChiavi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idTIMER].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTIMER].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTIMER].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // ScriviTimer then ScriviDescrizioniTimers, in that order.
                        if (TestCommFw.ScriviTimer(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniTimers(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idEVENTI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idEVENTI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idEVENTI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // EVENTI is written in a single call, as it is read.
                        if (!TestCommFw.ScriviEventi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idTELEFONO].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTELEFONO].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTELEFONO].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // ScriviTelefono must succeed before the ScriviDescrizioniNumtel write.
                        if (TestCommFw.ScriviTelefono(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniNumtel(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    this.ultraTree1.Refresh();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    // The terminal data is written first, and ScriviWlsPgmData follows each time
                    // that write succeeds; no radio interface or expander probe comes first,
                    // unlike in the read.
                    if (this.ultraTree1.Nodes[idTERMINALI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTERMINALI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTERMINALI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        if (!TestCommFw.ScriviTerminali(ref _ram, ref _Mainform.toolStripProgressBar1))
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        if (!TestCommFw.ScriviWlsPgmData(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                
                try
                {
                    if (this.ultraTree1.Nodes[idTASTIERE].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idTASTIERE].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idTASTIERE].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // The TASTIERE write order is data, then configuration, then descriptions,
                        // so the configuration step that the read performs first comes second
                        // here.
                        if (TestCommFw.ScriviTastiere(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (TestCommFw.ScriviConfigurazioneTastiere(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                if (!TestCommFw.ScriviDescrizioniTastiere(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                                {
                                    TestCommFw.ChiudiConnessione();
                                    return;
                                }
                            }
                            else
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idPROXI].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idPROXI].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idPROXI].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // PROXI uses the same write order as TASTIERE: data, configuration,
                        // descriptions.
                        if (TestCommFw.ScriviProxi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (TestCommFw.ScriviConfigurazioneProxi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                if (!TestCommFw.ScriviDescrizioniProxi(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                                {
                                    TestCommFw.ChiudiConnessione();
                                    return;
                                }
                            }
                            else
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                try
                {
                    if (this.ultraTree1.Nodes[idEXPANDER].CheckedState == CheckState.Checked)
                    {
                        ClearNodesColor();
                        this.ultraTree1.Nodes[idEXPANDER].Override.NodeAppearance.ForeColor = Color.Navy;
                        this.ultraTree1.Nodes[idEXPANDER].Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        this.ultraTree1.Refresh();
                        // EXPANDER writes its configuration first, then its descriptions, both
                        // reporting progress.
                        if (TestCommFw.ScriviConfigurazioneExpander(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                        {
                            if (!TestCommFw.ScriviDescrizioniExpander(ref _ram, 0xffff, ref _Mainform.toolStripProgressBar1))
                            {
                                TestCommFw.ChiudiConnessione();
                                return;
                            }
                        }
                        else
                        {
                            TestCommFw.ChiudiConnessione();
                            return;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                    ClearNodesColor();
                    TestCommFw.ChiudiConnessione();
                    return;
                }
                // Reached only after each checked section was written. The highlight is cleared,
                // ResetBus is called, then the connection is closed; the early returns above close
                // the connection without calling ResetBus.
                ClearNodesColor();
                TestCommFw.ResetBus();
                TestCommFw.ChiudiConnessione();
                this.Cursor = Cursors.Default;
           } // if (!TestCommFw.LeggiRevisioneFirmware (Cliente.Firmware
        }
        //------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            // The catch re-enables the button before rethrowing, so an exception that escapes
            // either pass leaves the form usable while it still propagates.
            try
            {
                // Both passes call Application.DoEvents, which would otherwise let a second click
                // start a new pass while one is still running.
                button1.Enabled = false; //evito che venga premuto "carica" mentre siamo connessi
                // An exact, case-sensitive match on "_carica" selects the read pass; any other
                // value, null included, runs the write pass.
                if (this._LeggiScrivi == "_carica")
                    LetturaGenerale();
                else
                    ScritturaGenerale();
                // Re-enabled once the pass returns, whether it finished or stopped early on a
                // failed Comm call.
                button1.Enabled = true;
            }
            catch (Exception) { button1.Enabled = true; throw; }
        }
        //---------------------
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The keys compared here are the tool keys created in InitializeComponent. The three
            // ifs are independent, but a tool has one key, so only one branch runs per click.
            if (e.Tool.Key == "selall")
            {
                // Checks all 14 root nodes, the hidden idMESSAGGI node included.
                this.ultraTree1.Nodes[idIMPIANTO].CheckedState  = CheckState.Checked;
                this.ultraTree1.Nodes[idAREE].CheckedState      = CheckState.Checked;
                this.ultraTree1.Nodes[idSCENARI].CheckedState   = CheckState.Checked;
                this.ultraTree1.Nodes[idCODICI].CheckedState    = CheckState.Checked;
                this.ultraTree1.Nodes[idCHIAVI].CheckedState    = CheckState.Checked;
                this.ultraTree1.Nodes[idTIMER].CheckedState     = CheckState.Checked;
                this.ultraTree1.Nodes[idEVENTI].CheckedState    = CheckState.Checked;
                this.ultraTree1.Nodes[idTELEFONO].CheckedState  = CheckState.Checked;
                this.ultraTree1.Nodes[idLOGGER].CheckedState    = CheckState.Checked;
                this.ultraTree1.Nodes[idTERMINALI].CheckedState = CheckState.Checked;
                this.ultraTree1.Nodes[idMESSAGGI].CheckedState  = CheckState.Checked;
                this.ultraTree1.Nodes[idTASTIERE].CheckedState  = CheckState.Checked;
                this.ultraTree1.Nodes[idPROXI].CheckedState     = CheckState.Checked;
                this.ultraTree1.Nodes[idEXPANDER].CheckedState = CheckState.Checked;
            }
            if (e.Tool.Key == "unselAll")
            {
                // Unchecks each root node the same way, the hidden one included.
                this.ultraTree1.Nodes[idIMPIANTO].CheckedState  = CheckState.Unchecked;
                this.ultraTree1.Nodes[idAREE].CheckedState      = CheckState.Unchecked;
                this.ultraTree1.Nodes[idSCENARI].CheckedState   = CheckState.Unchecked;
                this.ultraTree1.Nodes[idCODICI].CheckedState    = CheckState.Unchecked;
                this.ultraTree1.Nodes[idCHIAVI].CheckedState    = CheckState.Unchecked;
                this.ultraTree1.Nodes[idTIMER].CheckedState     = CheckState.Unchecked;
                this.ultraTree1.Nodes[idEVENTI].CheckedState    = CheckState.Unchecked;
                this.ultraTree1.Nodes[idTELEFONO].CheckedState  = CheckState.Unchecked;
                this.ultraTree1.Nodes[idLOGGER].CheckedState    = CheckState.Unchecked;
                this.ultraTree1.Nodes[idTERMINALI].CheckedState = CheckState.Unchecked;
                this.ultraTree1.Nodes[idMESSAGGI].CheckedState  = CheckState.Unchecked;
                this.ultraTree1.Nodes[idTASTIERE].CheckedState  = CheckState.Unchecked;
                this.ultraTree1.Nodes[idPROXI].CheckedState     = CheckState.Unchecked;
                this.ultraTree1.Nodes[idEXPANDER].CheckedState = CheckState.Unchecked;
            }
            if (e.Tool.Key == "invsel")
            {
                // Each node is inverted on its own: Checked becomes Unchecked, and any other
                // state, Indeterminate included, becomes Checked. Example: AREE checked and CODICI
                // unchecked become AREE unchecked and CODICI checked.
                if (this.ultraTree1.Nodes[idIMPIANTO].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idIMPIANTO].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idIMPIANTO].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idAREE].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idAREE].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idAREE].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idSCENARI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idSCENARI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idSCENARI].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idCODICI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idCODICI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idCODICI].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idCHIAVI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idCHIAVI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idCHIAVI].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idTIMER].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idTIMER].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idTIMER].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idEVENTI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idEVENTI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idEVENTI].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idTELEFONO].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idTELEFONO].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idTELEFONO].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idLOGGER].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idLOGGER].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idLOGGER].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idTERMINALI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idTERMINALI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idTERMINALI].CheckedState = CheckState.Checked;
                // The hidden node is inverted too, so its state flips although it is not shown.
                if (this.ultraTree1.Nodes[idMESSAGGI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idMESSAGGI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idMESSAGGI].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idTASTIERE].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idTASTIERE].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idTASTIERE].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idPROXI].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idPROXI].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idPROXI].CheckedState = CheckState.Checked;
                if (this.ultraTree1.Nodes[idEXPANDER].CheckedState == CheckState.Checked)
                    this.ultraTree1.Nodes[idEXPANDER].CheckedState = CheckState.Unchecked;
                else
                    this.ultraTree1.Nodes[idEXPANDER].CheckedState = CheckState.Checked;
            }
        }
    }
}
