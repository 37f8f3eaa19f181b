/*
 * Drives the right-click menus and hover tooltips of the terminal drawing panel, and applies each
 * menu choice to the plant model and to the `_ram` tables. ElaboraSelezione turns a panel point
 * into device, ordinal and terminal (-1 where nothing was hit): terminal 0–10 is a numbered
 * terminal, 11–13 a fixed output, and -1 with a device hit is the device body. Each component's
 * `terminali` string holds one state digit per terminal, and the menu handlers rewrite that digit
 * while keeping the physical-to-logical mapping in `_ram.VettoreTerminaliFisici` in step.
 * pnlDrawing_Click must run first, since it stores the hit in SelDevice, SelOrdDevice,
 * SelTerminale and SelStatoTerminale, which every handler reads. A cut stores the source in `sCut`
 * and sets `bDoTaglia`, and a paste consumes both.
 */
using System;
using System.Drawing.Drawing2D;
using myLib;
using System.Windows.Forms;
using System.Drawing;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;

namespace Centrale2 {
    public partial class Living_Terminali : System.Windows.Forms.Form {

        /// <summary>
        /// Adds the control's Left to the Left of every ancestor. The loop has no exit test: when
        /// Parent returns null past the top-level control, reading Left throws, and the catch
        /// returns the total. Example: a panel at Left 10 inside a group at Left 20 on a form at
        /// Left 100 gives 130.
        /// </summary>
        private int TrovaOffsetX(Control Obj) {

            Control ctTemp;
            Int32 iNum = 0;

            ctTemp = Obj;

            iNum += Obj.Left;

            try {
                while (true) {
                    // Past the outermost container ctTemp becomes null, so the next line throws
                    // and ends the walk.
                    ctTemp = ctTemp.Parent;
                    iNum += ctTemp.Left;
                }

            } catch {
                return iNum;
            }
        }
        /// <summary>
        /// Same walk as TrovaOffsetX, adding Top values instead of Left. Example: Top values 40, 15
        /// and 200 give 255.
        /// </summary>
        private int TrovaOffsetY(Control Obj) {
            Control ctTemp;
            Int32 iNum = 0;

            ctTemp = Obj;

            iNum += Obj.Top;
            try {
                while (true) {
                    ctTemp = ctTemp.Parent;
                    iNum += ctTemp.Top;
                }

            } catch {
                return iNum;
            }
        }

        /// <summary>
        /// Returns the state digit of one terminal. It takes the first component whose device and
        /// ordinal both match and parses the character at position Terminale of its `terminali`
        /// string. Example: for `terminali` "1121…", Terminale 2 gives 2. If no component matches,
        /// it returns 0, the same value TrasCodificaTerminale maps to unused.
        /// </summary>
        private int VerificaStatoterminale(int Device, int ordDevice, Int32 Terminale) {
            Int32 i;


            // Both comparisons use `&`, so both sides are always evaluated. The first match
            // returns, so a later duplicate device/ordinal pair is never read.
            for (i = 0; i < currimpianto.componenti.Length; i++)
                if (currimpianto.componenti[i].device == Device & currimpianto.componenti[i].ord == ordDevice)
                    return Convert.ToInt32(currimpianto.componenti[i].terminali.Substring(Terminale, 1));

            return 0;
        }

        private bool IsCompatibile() {
            return false;
        }

        /// <summary>
        /// Clears the strip and rebuilds it for the clicked terminal's state, so no item from an
        /// earlier menu survives. The model-restriction test reads the SelDevice and SelTerminale
        /// fields rather than the device parameter. pnlDrawing_Click sets those fields to the same
        /// values just before the call.
        /// </summary>
        private void ConfiguraContextMenu(ref ContextMenuStrip contextMenu, int StatoTerminale, int device, int ordDevice) {
            int i = 0;
            bool bViaRadio = false;
            contextMenu.Items.Clear();

            switch (StatoTerminale) {
                // A nonexistent terminal gets only the paste item, and only while a cut is
                // pending.
                case (int)Terminale.TERMINALE_INESISTENTE:
                    if (bDoTaglia == true)
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 100, true), pbPaste.Image, new EventHandler(toolStripMenuItem8_Click));
                    break;
                case (int)Terminale.TERMINALE_INUSO:
                    contextMenu.Items.Add(StringheFunct.CercaStringa(9199, _DatiGlobali.StringheGlobali, 0, true), pbSensore.Image, new EventHandler(toolStripMenuItem2_Click));
                    // Hides the 9200 and 9302/101 items on device 0 for models 0, 1 and 4. They
                    // are also hidden on device 3 for models 2, 3 and 5, but only for terminals
                    // below 5. Example: device 3, model 2, terminal 4 hides them; terminal 5 shows
                    // them.
                    if (!((SelDevice == 0) && ((_cliente.Modello == 0) || (_cliente.Modello == 1) || (_cliente.Modello == 4))) && !((SelDevice == 3) && ((_cliente.Modello == 2) || (_cliente.Modello == 3) || (_cliente.Modello == 5)) && (SelTerminale < 5))) {
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9200, _DatiGlobali.StringheGlobali, 0, true), pbBadenia.Image, new EventHandler(toolStripMenuItem1_Click));
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 101, true), pbIO.Image, new EventHandler(toolStripMenuItem5_Click));
                    }

                    // Scans every device slot for the clicked device/ordinal. If any matching
                    // entry is a radio component, the double item and paste are left out below.
                    for (i = 0; i < MAX_NUM_DEVICES; i++)
                        if ((currimpianto.componenti[i].device == device) && (currimpianto.componenti[i].ord == ordDevice))
                            if (currimpianto.componenti[i].ViaRadio == true)
                                bViaRadio = true;

                    if (!bViaRadio)
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 102, true), pbDouble.Image, new EventHandler(toolStripMenuItem6_Click));
                    contextMenu.Items.Add(StringheFunct.CercaStringa(9201, _DatiGlobali.StringheGlobali, 0, true), pbElimina.Image, new EventHandler(toolStripMenuItem3_Click));
                    if (bDoTaglia == true) {
                        if (!bViaRadio)
                            contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 100, true), pbPaste.Image, new EventHandler(toolStripMenuItem8_Click));
                    }
                    break;
                // Every other state, meaning a configured terminal, gets the same items as an
                // in-use one. It also gets the description item between separators, plus either
                // paste (a cut is pending) or cut, but neither for radio components.
                default:
                    contextMenu.Items.Add(StringheFunct.CercaStringa(9199, _DatiGlobali.StringheGlobali, 0, true), pbSensore.Image, new EventHandler(toolStripMenuItem2_Click));
                    if (!((SelDevice == 0) && ((_cliente.Modello == 0) || (_cliente.Modello == 1) || (_cliente.Modello == 4))) && !((SelDevice == 3) && ((_cliente.Modello == 2) || (_cliente.Modello == 3) || (_cliente.Modello == 5)) && (SelTerminale < 5))) {
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9200, _DatiGlobali.StringheGlobali, 0, true), pbBadenia.Image, new EventHandler(toolStripMenuItem1_Click));
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 101, true), pbIO.Image, new EventHandler(toolStripMenuItem5_Click));
                    }
                    for (i = 0; i < MAX_NUM_DEVICES; i++)
                        if ((currimpianto.componenti[i].device == device) && (currimpianto.componenti[i].ord == ordDevice))
                            if (currimpianto.componenti[i].ViaRadio == true)
                                bViaRadio = true;

                    if (!bViaRadio)
                        contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 102, true), pbDouble.Image, new EventHandler(toolStripMenuItem6_Click));
                    contextMenu.Items.Add(StringheFunct.CercaStringa(9201, _DatiGlobali.StringheGlobali, 0, true), pbElimina.Image, new EventHandler(toolStripMenuItem3_Click));

                    contextMenu.Items.Add("-");
                    contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 103, true), pbDescrizione.Image, new EventHandler(toolStripMenuItem4_Click));
                    contextMenu.Items.Add("-");

                    // Cut and paste exclude each other here: while `bDoTaglia` is set, the only
                    // way to end it from this menu is paste.
                    if (!bViaRadio) {
                        if (bDoTaglia == true)
                            contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 100, true), pbPaste.Image, new EventHandler(toolStripMenuItem8_Click));
                        else
                            contextMenu.Items.Add(StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 104, true), pbCut.Image, new EventHandler(toolStripMenuItem7_Click));
                    }
                    break;
            }
        }

        /// <summary>
        /// Fixed outputs 11–13 get a single item, which opens the description/configuration dialog
        /// through toolStripMenuItem4_Click.
        /// </summary>
        private void ConfiguraContextMenuUscite(ref ContextMenuStrip contextMenu) {
            contextMenu.Items.Clear();
            contextMenu.Items.Add(StringheFunct.CercaStringa(9317, _DatiGlobali.StringheGlobali, 0, true), pbDescrizione.Image, new EventHandler(toolStripMenuItem4_Click));
        }

        /// <summary>
        /// The device-body menu depends on SelDevice. Device 0 omits the 9399/101 and 9399/102
        /// items, and device 2 gets two extra groups of items (handlers 15 and 16).
        /// </summary>
        private void ConfiguraContextMenuDevices(ref ContextMenuStrip contextMenu) {
            contextMenu.Items.Clear();
            contextMenu.Items.Add(StringheFunct.CercaStringa(9399, _DatiGlobali.StringheGlobali, 100, true), pbSensore.Image, new EventHandler(toolStripMenuItem10_Click));
            if (SelDevice != 0) {
                contextMenu.Items.Add(StringheFunct.CercaStringa(9399, _DatiGlobali.StringheGlobali, 101, true), pbBadenia.Image, new EventHandler(toolStripMenuItem11_Click));
                contextMenu.Items.Add(StringheFunct.CercaStringa(9399, _DatiGlobali.StringheGlobali, 102, true), pbIO.Image, new EventHandler(toolStripMenuItem12_Click));
            }
            contextMenu.Items.Add(StringheFunct.CercaStringa(9399, _DatiGlobali.StringheGlobali, 103, true), pbDouble.Image, new EventHandler(toolStripMenuItem13_Click));
            if (SelDevice == 2) {
                contextMenu.Items.Add("-");
                contextMenu.Items.Add(StringheFunct.CercaStringa(9429, _DatiGlobali.StringheGlobali, 0, true), pbSensore.Image, new EventHandler(toolStripMenuItem15_Click));
            }
            contextMenu.Items.Add("-");
            contextMenu.Items.Add(StringheFunct.CercaStringa(9399, _DatiGlobali.StringheGlobali, 104, true), pbElimina.Image, new EventHandler(toolStripMenuItem9_Click));
            contextMenu.Items.Add(StringheFunct.CercaStringa(9399, _DatiGlobali.StringheGlobali, 105, true), pbElimina.Image, new EventHandler(toolStripMenuItem14_Click));
            if (SelDevice == 2) {
                contextMenu.Items.Add("-");
                contextMenu.Items.Add(StringheFunct.CercaStringa(9453, _DatiGlobali.StringheGlobali, 0, true), pbElimina.Image, new EventHandler(toolStripMenuItem16_Click));
            }
        }

        /// <summary>
        /// Handles only the right button. Click on a WinForms control raises MouseEventArgs, which
        /// the cast relies on. The selection fields are written only when a menu is about to be
        /// shown, so a click on empty space leaves the previous selection in place.
        /// </summary>
        private void pnlDrawing_Click(object sender, EventArgs e) {
            int i = -1, j = -1, p = -1;
            Point p1 = new Point();
            MouseEventArgs mouseEvent = (MouseEventArgs)e;   // Obtain the mouse arguments.

            if (mouseEvent.Button == MouseButtons.Right) {
                // Each index stays -1 when that level of the drawing was not hit.
                ElaboraSelezione(mouseEvent.X, mouseEvent.Y, ref i, ref j, ref p);
                if ((p != -1) && (p < 11)) {
                    int sdTemp = VerificaStatoterminale(i, j, p);

                    // Once NumeroComponenti() reaches MAX_NUM_TERMINALI_LOGICI, only terminals
                    // already configured get a menu, so no new logical terminal can be requested.
                    // Below the limit, any terminal state does.
                    if (!(NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI)) {
                        if ((sdTemp != (int)Terminale.TERMINALE_INESISTENTE) && (sdTemp != (int)Terminale.TERMINALE_INUSO)) {
                            SelDevice = i;
                            SelOrdDevice = j;
                            SelTerminale = p;
                            SelStatoTerminale = sdTemp;

                            p1.X = mouseEvent.X;
                            p1.Y = mouseEvent.Y;
                            ConfiguraContextMenu(ref contextMenuStrip1, sdTemp, SelDevice, SelOrdDevice);
                            contextMenuStrip1.Show(pnlDrawing, p1);
                        }
                    }
                    else {
                        SelDevice = i;
                        SelOrdDevice = j;
                        SelTerminale = p;
                        SelStatoTerminale = sdTemp;

                        p1.X = mouseEvent.X;
                        p1.Y = mouseEvent.Y;
                        ConfiguraContextMenu(ref contextMenuStrip1, sdTemp, SelDevice, SelOrdDevice);
                        contextMenuStrip1.Show(pnlDrawing, p1);
                    }
                }
                else if ((p == 11) || (p == 12) || (p == 13)) {
                    SelDevice = i;
                    SelOrdDevice = j;
                    SelTerminale = p;
                    p1.X = mouseEvent.X;
                    p1.Y = mouseEvent.Y;

                    ConfiguraContextMenuUscite(ref contextMenuStrip1);
                    contextMenuStrip1.Show(pnlDrawing, p1);
                }
                else if ((p == -1) && (i != -1) && (j != -1)) {

                    SelDevice = i;
                    SelOrdDevice = j;
                    SelTerminale = p;
                    p1.X = mouseEvent.X;
                    p1.Y = mouseEvent.Y;

                    ConfiguraContextMenuDevices(ref contextMenuStrip1);
                    contextMenuStrip1.Show(pnlDrawing, p1);
                }
            }
        }

        /// <summary>
        /// Resolves physical to logical: TrovaIndiceCorrispondente gives the physical index, and
        /// VettoreTerminaliFisici maps it to the logical slot whose description is returned. A
        /// double terminal with ShowDouble returns two lines: the slot itself and its companion at
        /// slot + MAX_NUM_TERMINALI_LOGICI. A negative physical index gives "".
        /// </summary>
        private string NomeTerminale(int Device, int ordDevice, Int32 NumTerminale, int StatoTerminale, bool ShowDouble) {
            Int16 indTemp;

            indTemp = TrovaIndiceCorrispondente((Int16)Device, (Int16)ordDevice, (Int16)NumTerminale);
            if (indTemp > -1) {
                if (ShowDouble) {
                    if (StatoTerminale == (int)Terminale.TERMINALE_DOPPIO)
                        return _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[indTemp]].descrizione.Trim() + "\n" + _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[indTemp] + general.MAX_NUM_TERMINALI_LOGICI].descrizione.Trim();
                    else
                        return _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[indTemp]].descrizione.Trim();
                }
                else
                    return _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[indTemp]].descrizione.Trim();
            }
            else
                return "";
        }

        /// <summary>
        /// Fixed outputs 11, 12 and 13 map to `uscitefisse` entries 0, 1 and 2; any other number
        /// gives "".
        /// </summary>
        private string NomeUscitaFissa(int Terminale) {
            switch (Terminale) {
                case 11:
                    return _ram.Descrizioni.uscitefisse[0].descrizione.Trim();
                case 12:
                    return _ram.Descrizioni.uscitefisse[1].descrizione.Trim();
                case 13:
                    return _ram.Descrizioni.uscitefisse[2].descrizione.Trim();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Converts the screen pointer to panel coordinates by subtracting the summed ancestor
        /// offsets and fixed amounts of 5 and 30. `isShowToolTip` stops repeated Show calls while
        /// the pointer stays on a shown item. Only the hiding branches clear it; the device-body
        /// branch leaves it unchanged.
        /// </summary>
        private void OLDpnlDrawing_MouseMove(object sender, MouseEventArgs e) {

            int posSelX = 0, posSelY = 0;
            int device = -1, ordDevice = -1, terminale = -1;


            // TrovaOffsetX includes the form's own Left, which is a screen coordinate, so
            // subtracting it from the screen pointer X leaves a panel-relative value.
            posSelX = Control.MousePosition.X - TrovaOffsetX(pnlDrawing) - 5;
            posSelY = Control.MousePosition.Y - TrovaOffsetY(pnlDrawing) - 30;

            ElaboraSelezione(posSelX, posSelY, ref device, ref ordDevice, ref terminale);
            if ((terminale != -1) && (terminale < 11)) {
                int sdTemp = VerificaStatoterminale(device, ordDevice, terminale);
                if ((sdTemp != (int)Terminale.TERMINALE_INESISTENTE) && (sdTemp != (int)Terminale.TERMINALE_INUSO)) {
                    Cursor = System.Windows.Forms.Cursors.Hand;
                    if (!isShowToolTip) {
                        if (sdTemp == (int)Terminale.TERMINALE_DOPPIO)
                            toolTip1.Show(NomeTerminale(device, ordDevice, terminale, sdTemp, true), this.pnlDrawing, posSelX, posSelY - 60);
                        else
                            toolTip1.Show(NomeTerminale(device, ordDevice, terminale, sdTemp, true), this.pnlDrawing, posSelX, posSelY - 30);

                        isShowToolTip = true;
                    }
                }
                else {
                    if (sdTemp == (int)Terminale.TERMINALE_INESISTENTE) Cursor = System.Windows.Forms.Cursors.Default;
                    else Cursor = System.Windows.Forms.Cursors.Hand;
                    toolTip1.Hide(this.pnlDrawing);
                    isShowToolTip = false;
                }
            }
            else if ((terminale == 11) || (terminale == 12) || (terminale == 13)) {
                Cursor = System.Windows.Forms.Cursors.Hand;

                if (!isShowToolTip) {
                    toolTip1.Show(NomeUscitaFissa(terminale), this.pnlDrawing, posSelX, posSelY - 30);
                    isShowToolTip = true;
                }
            }
            else {
                if ((device != -1) && (ordDevice != -1)) {
                    Cursor = System.Windows.Forms.Cursors.Hand;

                }
                else {
                    Cursor = System.Windows.Forms.Cursors.Default;
                    toolTip1.Hide(this.pnlDrawing);
                    isShowToolTip = false;
                }
            }
        }
        /// <summary>
        /// Redraws the tooltip on every move event, with no shown-once flag. Configured terminals
        /// get their description, fixed outputs their name, and anything else hides it. The cursor
        /// becomes a hand over anything selectable and stays default over nothing or a nonexistent
        /// terminal.
        /// </summary>
        private void pnlDrawing_MouseMove(object sender, MouseEventArgs e) {

            int posSelX = 0, posSelY = 0;
            int device = -1, ordDevice = -1, terminale = -1;


            // Screen position turned into panel coordinates, as the right-click and double-click
            // handlers get them from their event.
            posSelX = pnlDrawing.PointToClient(Control.MousePosition).X;
            posSelY = pnlDrawing.PointToClient(Control.MousePosition).Y;

            ElaboraSelezione(posSelX, posSelY, ref device, ref ordDevice, ref terminale);
            if ((terminale != -1) && (terminale < 11)) {
                int sdTemp = VerificaStatoterminale(device, ordDevice, terminale);
                if ((sdTemp != (int)Terminale.TERMINALE_INESISTENTE) && (sdTemp != (int)Terminale.TERMINALE_INUSO)) {
                    Cursor = System.Windows.Forms.Cursors.Hand;
                    // A double terminal shows two description lines, so its tooltip is placed 60
                    // pixels above the pointer instead of 30.
                    if (sdTemp == (int)Terminale.TERMINALE_DOPPIO)
                        toolTip1.Show(NomeTerminale(device, ordDevice, terminale, sdTemp, true), this.pnlDrawing, posSelX, posSelY - 60);
                    else
                        toolTip1.Show(NomeTerminale(device, ordDevice, terminale, sdTemp, true), this.pnlDrawing, posSelX, posSelY - 30);
                }
                else {
                    // An in-use terminal still gets the hand cursor, because its menu is
                    // clickable, but it has no description to show.
                    if (sdTemp == (int)Terminale.TERMINALE_INESISTENTE) Cursor = System.Windows.Forms.Cursors.Default;
                    else Cursor = System.Windows.Forms.Cursors.Hand;

                    toolTip1.Hide(this.pnlDrawing);
                }
            }
            else if ((terminale == 11) || (terminale == 12) || (terminale == 13)) {
                Cursor = System.Windows.Forms.Cursors.Hand;

                toolTip1.Show(NomeUscitaFissa(terminale), this.pnlDrawing, posSelX, posSelY - 30);
            }
            else if ((device != -1) && (ordDevice != -1)) {
                Cursor = System.Windows.Forms.Cursors.Hand;
                toolTip1.Hide(this.pnlDrawing);
            }
            else {
                Cursor = System.Windows.Forms.Cursors.Default;
                toolTip1.Hide(this.pnlDrawing);
            }
        }

        /// <summary>
        /// Sets the selected terminal's digit to 2 and creates or retypes its logical terminal as
        /// T_ANTINTR. Example: "11111111111" with SelTerminale 3 becomes "111" + "2" + "1111111" =
        /// "11121111111".
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e) {

            for (int i = 0; i < currimpianto.componenti.Length; i++)
                if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {
                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + "2" + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);
                    InserisciTerminaleLogico(TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale), (byte)general.CodiceTerminal.T_ANTINTR);
                    // Zones are re-sorted inside the loop, once for each matching component.
                    Sort_Zones();
                }

            // The count changes after an insert, so controls are disabled when the
            // logical-terminal limit is reached and re-enabled below it.
            if (!(NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI))
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();

            pnlDrawing.Refresh();

        }

        /// <summary>
        /// Same steps as toolStripMenuItem2_Click, but with digit 3 and type T_BADENIA.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e) {

            for (int i = 0; i < currimpianto.componenti.Length; i++) if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {
                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + "3" + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);
                    InserisciTerminaleLogico(TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale), (byte)general.CodiceTerminal.T_BADENIA);
                    Sort_Zones();
                }

            if (!(NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI))
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();

            pnlDrawing.Refresh();
        }

        /// <summary>
        /// Same steps as toolStripMenuItem2_Click, but with digit 4 and type T_CONTOUT.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e) {

            for (int i = 0; i < currimpianto.componenti.Length; i++) if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {
                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + "4" + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);
                    InserisciTerminaleLogico(TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale), (byte)general.CodiceTerminal.T_CONTOUT);
                    Sort_Zones();
                }

            if (!(NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI))
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();

            pnlDrawing.Refresh();
        }

        /// <summary>
        /// Same steps as toolStripMenuItem2_Click, but with digit 5 and type T_DOPPIO.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e) {

            for (int i = 0; i < currimpianto.componenti.Length; i++) if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {
                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + "5" + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);
                    InserisciTerminaleLogico(TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale), (byte)general.CodiceTerminal.T_DOPPIO);
                    Sort_Zones();
                }

            if (!(NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI))
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();

            pnlDrawing.Refresh();
        }

        /// <summary>
        /// Picks a free logical slot. First, any used logical terminal for which general.getFisico
        /// returns 255 is marked 255, making it reusable. Then it returns the first slot below
        /// MAX_NUM_TERMINALI_LOGICI whose type is T_NONUSATO or 255. It returns 255 when none is
        /// free.
        /// </summary>
        private byte NuovoTerminaleLogico() {
            byte bFisicoValido = 0;

            for (byte i = 0; i < _ram.Terminali.Length; i++) {
                if ((_ram.Terminali[i].tipo_term != (byte)general.CodiceTerminal.T_NONUSATO) && (_ram.Terminali[i].tipo_term != 255)) {
                    bFisicoValido = general.getFisico(_ram, i);
                    if (bFisicoValido == 255) {
                        _ram.Terminali[i].tipo_term = 255;
                    }
                }
            }

            // Returns the lowest free slot. Example: if slots 0–2 are in use and slot 3 was marked
            // 255 by the first pass, 3 is returned.
            for (byte i = 0; i < general.MAX_NUM_TERMINALI_LOGICI; i++)
                if (_ram.Terminali[i].tipo_term == (byte)general.CodiceTerminal.T_NONUSATO | _ram.Terminali[i].tipo_term == 255)
                    return i;
            return 255;
        }

        /// <summary>
        /// Converts a `terminali` state digit to a terminal type code: 2–5 map to ANTINTR, BADENIA,
        /// CONTOUT and DOPPIO. Digits 0, 1 and any other value give T_NONUSATO.
        /// </summary>
        private byte TrasCodificaTerminale(byte MioTerm) {

            switch (MioTerm) {
                case 0: return (byte)general.CodiceTerminal.T_NONUSATO;
                case 1: return (byte)general.CodiceTerminal.T_NONUSATO;
                case 2: return (byte)general.CodiceTerminal.T_ANTINTR;
                case 3: return (byte)general.CodiceTerminal.T_BADENIA;
                case 4: return (byte)general.CodiceTerminal.T_CONTOUT;
                case 5: return (byte)general.CodiceTerminal.T_DOPPIO;
                default: return (byte)general.CodiceTerminal.T_NONUSATO;
            }
        }

        /// <summary>
        /// A physical terminal that already has a logical slot keeps it and is only retyped;
        /// otherwise a new slot is allocated. The mapping must be set before the later steps,
        /// because they all index by the logical slot.
        /// </summary>
        private void InserisciTerminaleLogico(Int16 IndiceFisico, byte TipoTerm) {

            if (_ram.VettoreTerminaliFisici[IndiceFisico] == 255)
                _ram.VettoreTerminaliFisici[IndiceFisico] = NuovoTerminaleLogico();

            _ram.Terminali[_ram.VettoreTerminaliFisici[IndiceFisico]].tipo_term = TipoTerm;
            // The logical slot takes the physical description, and its double companion at slot +
            // MAX_NUM_TERMINALI_LOGICI takes the same text with "D" appended.
            _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[IndiceFisico]].descrizione = _ram.Descrizioni.fisici[IndiceFisico].descrizione;
            _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[IndiceFisico] + general.MAX_NUM_TERMINALI_LOGICI].descrizione = _ram.Descrizioni.fisici[IndiceFisico].descrizione + "D";

            // Resets the terminal, its zone and three events. Each event number is the logical
            // slot plus the ALLARME_ZONA, SABOTAGGIO_TERMINALE or ESCLUSIONE_ZONA base.
            PulisciTerminale(_ram.VettoreTerminaliFisici[IndiceFisico]);

            PulisciZona(_ram.VettoreTerminaliFisici[IndiceFisico]);
            PulisciEvento(_ram.VettoreTerminaliFisici[IndiceFisico] + general.ALLARME_ZONA, IndiceFisico);
            PulisciEvento(_ram.VettoreTerminaliFisici[IndiceFisico] + general.SABOTAGGIO_TERMINALE, IndiceFisico);
            PulisciEvento(_ram.VettoreTerminaliFisici[IndiceFisico] + general.ESCLUSIONE_ZONA, IndiceFisico);

        }

        /// <summary>
        /// Does nothing when the physical terminal is already unmapped (255). Otherwise it blanks
        /// the logical description, marks the slot T_NONUSATO so NuovoTerminaleLogico can reuse it,
        /// and unmaps the physical index.
        /// </summary>
        private void EliminaTerminaleLogico(Int16 IndiceFisico) {

            if (_ram.VettoreTerminaliFisici[IndiceFisico] != 255) {
                _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[IndiceFisico]].descrizione = "";
                _ram.Terminali[_ram.VettoreTerminaliFisici[IndiceFisico]].tipo_term = (byte)general.CodiceTerminal.T_NONUSATO;
                _ram.VettoreTerminaliFisici[IndiceFisico] = 255;
            }
        }

        /// <summary>
        /// Deletes only configured terminals: nonexistent and in-use states fall through with no
        /// change and no refresh.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e) {
            if (SelStatoTerminale != (int)Terminale.TERMINALE_INESISTENTE && SelStatoTerminale != (int)Terminale.TERMINALE_INUSO) {

                for (int i = 0; i < currimpianto.componenti.Length; i++) if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {

                        if (currimpianto.componenti[i].ViaRadio) {
                            // For a radio component, a non-zero nibble 0 of the logical slot's
                            // `type_amp` shows message 9474 and returns before any change. This
                            // read must come before EliminaTerminaleLogico, which resets the
                            // mapping to 255.
                            if (general.RestituisciNibble(0, _ram.wls_pgm_data[_ram.VettoreTerminaliFisici[TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale)]].type_amp) != 0) {
                                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(9474, _DatiGlobali.StringheGlobali, 0, true));
                                return;
                            }
                        }
                        
                        // Digit 1 marks the terminal as available again in the drawing.
                        currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + "1" + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);

                        EliminaTerminaleLogico(TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale));

                        Sort_Zones();

                    }

                if (!(NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI))
                    DisabilitaComponentiAttivi();
                else
                    AbilitaComponentiNonAttivi();

                pnlDrawing.Refresh();
            }
        }

        /// <summary>
        /// Refuses to cut from a radio component: it clears `bDoTaglia` and returns. A configured
        /// terminal shows as free (digit 1) while the cut is pending, but its logical slot stays
        /// mapped until the paste.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e) {

            for (int i = 0; i < currimpianto.componenti.Length; i++) {
                if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {
                    if (currimpianto.componenti[i].ViaRadio == true) {
                        bDoTaglia = false;
                        return;
                    }
                }
            }


            if (SelStatoTerminale != (int)Terminale.TERMINALE_INESISTENTE && SelStatoTerminale != (int)Terminale.TERMINALE_INUSO) {
                bDoTaglia = true;
                
                for (int i = 0; i < currimpianto.componenti.Length; i++)
                    if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1)
                        currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + "1" + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);

                // Records the source as "device#ord#terminal#state". Example: device 2, ordinal 1,
                // terminal 4, double state 5 gives "2#1#4#5".
                sCut = SelDevice.ToString() + "#" + SelOrdDevice.ToString() + "#" + SelTerminale.ToString() + "#" + SelStatoTerminale.ToString();
                pnlDrawing.Refresh();
            }
            else {
                bDoTaglia = false;
            }
        }

        /// <summary>
        /// Completes a pending cut. The source is always rewritten, either moved or restored, and
        /// `bDoTaglia` is cleared at the end. `sCut` is emptied immediately, so a second paste has
        /// nothing to parse unless a new cut sets it.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e) {
            int i = 0, j = 0, device = -1, ordDevice = -1, terminale = -1, statoterminale = -1;

            if (bDoTaglia) {
                string[] sTemp;

                string sz = sCut;
                sCut = "";

                sTemp = sz.Split('#');
                device = Convert.ToInt32(sTemp[0]);
                ordDevice = Convert.ToInt32(sTemp[1]);
                terminale = Convert.ToInt32(sTemp[2]);
                statoterminale = Convert.ToInt32(sTemp[3]);

                // Moving needs a terminal selected (SelTerminale above -1) that is free, meaning
                // nonexistent or in use. Every other case restores the cut state on the source
                // position.
                if (SelTerminale > -1) {
                    if (SelStatoTerminale == (int)Terminale.TERMINALE_INESISTENTE || SelStatoTerminale == (int)Terminale.TERMINALE_INUSO) {
                        // The same model rule as the menu: only a sensor or double state may go
                        // onto the restricted terminals of device 0 (models 0, 1, 4) and device 3
                        // (models 2, 3, 5, terminals below 5).
                        if (!((SelDevice == 0) && ((_cliente.Modello == 0) || (_cliente.Modello == 1) || (_cliente.Modello == 4)) && (statoterminale != (int)Terminale.TERMINALE_SENSORE) && (statoterminale != (int)Terminale.TERMINALE_DOPPIO)) && !((SelDevice == 3) && ((_cliente.Modello == 2) || (_cliente.Modello == 3) || (_cliente.Modello == 5)) && (statoterminale != (int)Terminale.TERMINALE_SENSORE) && (statoterminale != (int)Terminale.TERMINALE_DOPPIO) && (SelTerminale < 5))) {
                            // A paste onto a different position moves the cut there; pasting back
                            // onto the source just restores it.
                            if (device != SelDevice || ordDevice != SelOrdDevice || terminale != SelTerminale) {
                                for (i = 0; i < currimpianto.componenti.Length; i++) {
                                    if (currimpianto.componenti[i].device == SelDevice & currimpianto.componenti[i].ord == SelOrdDevice & SelTerminale != -1) {
                                        currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, SelTerminale) + statoterminale.ToString() + currimpianto.componenti[i].terminali.Substring(SelTerminale + 1);

                                        // Writes the cut state into the target, then passes both
                                        // positions and that state to ScambiaTerminaliLogici.
                                        ScambiaTerminaliLogici(SelDevice, SelOrdDevice, SelTerminale, device, ordDevice, terminale, System.Convert.ToByte(statoterminale));
                                        Sort_Zones();

                                    }
                                    // The source takes the target's former state. Example: source
                                    // "2#1#4#5" onto a free target with state 1 gives the target
                                    // digit 5 and the source digit 1. When both are on the same
                                    // component, this runs on the string just updated above.
                                    if (currimpianto.componenti[i].device == device & currimpianto.componenti[i].ord == ordDevice & terminale != -1)
                                        currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, terminale) + SelStatoTerminale.ToString() + currimpianto.componenti[i].terminali.Substring(terminale + 1);

                                }
                            }
                            else {
                                for (i = 0; i < currimpianto.componenti.Length; i++)
                                    if (currimpianto.componenti[i].device == device & currimpianto.componenti[i].ord == ordDevice & terminale != -1)
                                        currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, terminale) + statoterminale.ToString() + currimpianto.componenti[i].terminali.Substring(terminale + 1);
                            }
                        }
                        else {
                            for (i = 0; i < currimpianto.componenti.Length; i++)
                                if (currimpianto.componenti[i].device == device & currimpianto.componenti[i].ord == ordDevice & terminale != -1)
                                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, terminale) + statoterminale.ToString() + currimpianto.componenti[i].terminali.Substring(terminale + 1);
                        }
                    }
                    else {
                        for (i = 0; i < currimpianto.componenti.Length; i++)
                            if (currimpianto.componenti[i].device == device & currimpianto.componenti[i].ord == ordDevice & terminale != -1)
                                currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, terminale) + statoterminale.ToString() + currimpianto.componenti[i].terminali.Substring(terminale + 1);
                    }
                }
                else {
                    for (i = 0; i < currimpianto.componenti.Length; i++)
                        if (currimpianto.componenti[i].device == device & currimpianto.componenti[i].ord == ordDevice & terminale != -1)
                            currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Substring(0, terminale) + statoterminale.ToString() + currimpianto.componenti[i].terminali.Substring(terminale + 1);
                    // No terminal was selected, so the cut is cancelled and the cursor reset.
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                bDoTaglia = false;

                pnlDrawing.Refresh();
            }
        }
        /// <summary>
        /// Opens the configuration dialog for the selection. The tooltip is hidden first so it does
        /// not remain shown while the modal dialog is open. Each dialog is shown modally and
        /// disposed after it returns.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e) {
            frmConfiguraTerminali dlgConfiguraTerminali;
            frmConfiguraUscite dlgConfiguraUscite;
            Int16 nPos;
            byte IndiceOut = 0;
            bool ViaRadio = false;

            toolTip1.Hide(this.pnlDrawing);

            // On devices 0 and 3, terminals above N_TTX open the outputs dialog. Terminals 11–13
            // give output index 1–3, and any other number leaves it 0.
            if ((SelDevice == 0 || SelDevice == 3) && SelTerminale > N_TTX) {
                switch (SelTerminale) {
                    case 11: IndiceOut = 1; break;
                    case 12: IndiceOut = 2; break;
                    case 13: IndiceOut = 3; break;
                }
                dlgConfiguraUscite = new frmConfiguraUscite(ref _ram, IndiceOut, _DatiGlobali, _cliente);
                dlgConfiguraUscite.ShowDialog();
                dlgConfiguraUscite.Close();
                dlgConfiguraUscite.Dispose();
                dlgConfiguraUscite = null;
            }
            else {
                // Only device 2 is checked for radio; on every other device ViaRadio stays false.
                if (SelDevice == 2) ViaRadio = IsViaRadio(SelOrdDevice);

                // The terminals dialog gets the physical index plus the raw selection, along with
                // `_ram` and the form, both passed by reference.
                nPos = TrovaIndiceCorrispondente((Int16)SelDevice, (Int16)SelOrdDevice, (Int16)SelTerminale);
                dlgConfiguraTerminali = new frmConfiguraTerminali(ref _ram, nPos, _DatiGlobali, _cliente, SelDevice, SelOrdDevice, SelTerminale, ref _myForm, ViaRadio);
                dlgConfiguraTerminali.ShowDialog();
                dlgConfiguraTerminali.Close();
                dlgConfiguraTerminali.Dispose();
                dlgConfiguraTerminali = null;
            }
        }
    }
}
