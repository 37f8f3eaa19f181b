/*
 * Keeps three device lists on the form in step: grids of keyboards, proxi and expanders not yet
 * placed, and the tree groups ultraTree1.Nodes[0], [1] and [2] holding the present ones. Each grid
 * row carries a 1-based number in cell 2, and each tree child has the key chiavi[14], [15] or [16]
 * plus "$" and the 0-based index, so row N matches key suffix N-1 and bit N-1 of the DevPresenti
 * masks. Dragging a row sets Quale and Compo_Sel, which the tree's DragDrop reads to add the node,
 * set the bit and delete the row; the Delete key reverses these steps. toolStripButton1_Click
 * reads the panel over Comm and rebuilds grids and tree from the masks.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using myLib;

#endregion

namespace Centrale2
{
    public partial class formMain : Form
    {
        // funzione per cercare l primo indice valido per la terminali
        private byte TrovaIndiceZone()
        {
            // Returns the child count of the node at Nodes[3].Nodes[1].Nodes[0]; when the children
            // are numbered from 0, this is the next free index. Convert.ToByte throws
            // OverflowException above 255.
            return System.Convert.ToByte(ultraTree1.Nodes[3].Nodes[1].Nodes[0].Nodes.Count);
        }
        /// <summary>
        /// Same count for Nodes[3].Nodes[1].Nodes[1]. The three methods below count the top-level
        /// groups 0, 1 and 2, which hold keyboards, proxi and expanders.
        /// </summary>
        private byte TrovaIndiceUscite()
        {
            return System.Convert.ToByte(ultraTree1.Nodes[3].Nodes[1].Nodes[1].Nodes.Count);
        }
        private byte TrovaIndiceTastiere()
        {
            return System.Convert.ToByte(ultraTree1.Nodes[0].Nodes.Count);
        }
        private byte TrovaIndiceProxi()
        {
            return System.Convert.ToByte(ultraTree1.Nodes[1].Nodes.Count);
        }
        private byte TrovaIndiceEspansioni()
        {
            return System.Convert.ToByte(ultraTree1.Nodes[2].Nodes.Count);
        }
        private byte LeggiIndice(string key)
        {
            byte uno;
            // Parses the text after the first "$" as a byte, so "X$12" gives 12. With no "$",
            // IndexOf returns -1 and the whole key is parsed, which throws FormatException unless
            // it is all digits; a value above 255 throws OverflowException.
            uno = System.Convert.ToByte(key.Substring(key.IndexOf("$") + 1));
            
            return uno;
        }

        /// <summary>
        /// Completes a drag that started in one of the three grids. It uses Quale (the dragged
        /// row's number) and Compo_Sel (which grid it came from), both set by the grid drag
        /// handlers below.
        /// </summary>
        public void ultraTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode n;
            // A double-click also routes here; the target is then nodoSelezionato instead of the
            // node under the drop point.
            if (fromDoubleClick)
                n = nodoSelezionato;
            else
                n = ultraTree1.GetNodeFromPoint(ultraTree1.PointToClient(new Point(e.X, e.Y)));
            if (n == null)
                return;
            byte daCanc;
            // A drop counts only on the group node itself (exact key match) and only when
            // Compo_Sel names the matching grid. A keyboard row dropped on the proxi group adds
            // nothing, yet Compo_Sel is still reset to 255, so a later drop cannot reuse the old
            // source. A drop on any other node leaves Compo_Sel as it is.
            if (n.Key == chiavi[14])
            {
                if (Compo_Sel == 0)
                {
                    // Quale is the 1-based number from cell 2, so subtracting one gives the slot
                    // index. Example: row number 3 gives daCanc 2, node key chiavi[14]+"$2", bit 2
                    // set in Tastiere, and CancellaRiga removes the row numbered 3.
                    daCanc = Quale;
                    daCanc--;
                    

                    n.Nodes.Add(chiavi[14] + "$" + daCanc.ToString(), _RAM_Globale.Descrizioni.tastiere[daCanc].descrizione);
                    // The label is rebuilt as the CercaStringa text plus the new child count in
                    // parentheses, e.g. "(4)" after the fourth node.
                    n.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 114, true) + " (" + n.Nodes.Count.ToString() + ")";
                    _RAM_Globale.DevPresenti.Tastiere = myLib.general.SetBit16(_RAM_Globale.DevPresenti.Tastiere, daCanc, true);
                    // The row to delete is read from the grid's active row again, not from Quale.
                    // The two agree only while the active row has not changed since the drag
                    // began.
                    CancellaRiga(0, System.Convert.ToByte(System.Convert.ToByte(ugTast.ActiveRow.Cells[2].Value) - 1));
                }
                Compo_Sel = 255;
            }
            if (n.Key == chiavi[15])
            {
                if (Compo_Sel == 1)
                {
                    daCanc = Quale;
                    daCanc--;
                    n.Nodes.Add(chiavi[15] + "$"+daCanc.ToString() , _RAM_Globale.Descrizioni.proxi[daCanc].descrizione);
                    n.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 115, true) + " (" + n.Nodes.Count.ToString() + ")";
                    // Proxi use a 64-bit presence mask; keyboards use a 16-bit one.
                    _RAM_Globale.DevPresenti.Proxi = myLib.general.SetBit64(_RAM_Globale.DevPresenti.Proxi, daCanc, true);
                    CancellaRiga(1, System.Convert.ToByte(System.Convert.ToByte(ugProxi.ActiveRow.Cells[2].Value) - 1));
                }
                Compo_Sel = 255;
            }
            if (n.Key == chiavi[16])
            {
                if (Compo_Sel == 2)
                {
                    daCanc = Quale;
                    daCanc--;
                    n.Nodes.Add(chiavi[16] + "$" +daCanc.ToString() , _RAM_Globale.Descrizioni.expander[daCanc].descrizione);
                    n.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 116, true) + " (" + n.Nodes.Count.ToString() + ")";
                    // Expanders keep two presence masks, and both are set here. The Delete handler
                    // clears both.
                    _RAM_Globale.expander.presenti = myLib.general.SetBit64(_RAM_Globale.expander.presenti,daCanc,true);
                    _RAM_Globale.DevPresenti.Expander = myLib.general.SetBit64(_RAM_Globale.DevPresenti.Expander, daCanc, true);
                    CancellaRiga(2, System.Convert.ToByte(System.Convert.ToByte(ugEspa.ActiveRow.Cells[2].Value) - 1));
                }
                Compo_Sel = 255;
            }
        }

        private void ultraTree1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            
            // Every drag source in this form passes a Bitmap of imageList1, so the tree accepts only
            // that data (named after its type: Mono has no conversion to DataFormats.Bitmap).
            if (e.Data.GetDataPresent(typeof(System.Drawing.Bitmap)))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        private void ultraTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode n;
            Point point = ultraTree1.PointToClient(new Point(e.X, e.Y));

            n = ultraTree1.GetNodeFromPoint(point);
            if (n == null)
            {
            }
        }

        /// <summary>
        /// For each row i, compares its cell-2 byte with every row j and moves row i to position
        /// j+1 whenever its number is larger. Rows shift during the loops, so Rows[i] is whichever
        /// row holds that position at that moment.
        /// </summary>
        private void OrdinaGriglia(Infragistics.Win.UltraWinGrid.UltraGrid myGrid)
        {
            byte numero;

            numero = 0;
            for( byte i=0;i<myGrid.Rows.Count;i++)
            {
                numero = System.Convert.ToByte(myGrid.Rows[i].Cells[2].Value);
                for (byte j = 0; j < myGrid.Rows.Count; j++)
                {
                    if (numero > System.Convert.ToByte(myGrid.Rows[j].Cells[2].Value))
                    {
                        myGrid.Rows.Move(myGrid.Rows[i], j + 1, true);
                    }
                }
            }
        }

        /// <summary>
        /// On Delete, undoes DragDrop for the first selected node. Terminal nodes (keys holding
        /// chiavi[11] or chiavi[12] with "$") clear presente on Terminali. Device nodes clear their
        /// presence bit, fix the group label and put their row back into the matching grid.
        /// </summary>
        private void ultraTree1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode t = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            byte quale;
            object[] valori;


            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {

                if (ultraTree1.SelectedNodes.Count > 0)
                {
                    t = (Infragistics.Win.UltraWinTree.UltraTreeNode)ultraTree1.SelectedNodes.All[0];
                    // The "$" test excludes group nodes, whose keys carry no index. The checks are
                    // separate ifs on the same key, so every one whose text the key contains will
                    // run.
                    if (t.Key.Contains(chiavi[11]) && t.Key.Contains("$"))
                    {
                        t.Remove();
                        // Removing a terminal node frees the terminal that the node's key names.
                        _RAM_Globale.Terminali[LeggiIndice(t.Key)].presente = false;
                    }
                    if (t.Key.Contains(chiavi[12]) && t.Key.Contains("$"))
                    {
                        t.Remove();
                        _RAM_Globale.Terminali[LeggiIndice(t.Key)].presente = false;
                    }
                    if (t.Key.Contains(chiavi[14]))
                    {
                        // The group node itself (key chiavi[14], no "$") is left in place.
                        if (t.Key.Contains("$"))
                        {
                            _RAM_Globale.DevPresenti.Tastiere = myLib.general.SetBit16(_RAM_Globale.DevPresenti.Tastiere, LeggiIndice(t.Key), false);
                            // The label is written before Remove, while the node is still counted,
                            // hence Count - 1.
                            t.Parent.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 114, true) + " (" + (t.Parent.Nodes.Count - 1).ToString() + ")";
                            t.Remove();
                            // The row is put back so the numbers stay in rising order. If its
                            // number (index + 1) is above the row count, it is appended; otherwise
                            // it is inserted before the first row with a larger number. Example:
                            // rows 1, 2, 5, 6 and index 3 give 4 > 4 false, so the loop stops at
                            // row 5 (position 2) and the grid reads 1, 2, 4, 5, 6.
                            if (LeggiIndice(t.Key) + 1 > udTast.Rows.Count)
                            {
                                valori = new object[3] { imageList1.Images[1], _RAM_Globale.Descrizioni.tastiere[LeggiIndice(t.Key)].descrizione, LeggiIndice(t.Key) + 1 };
                                udTast.Rows.Add(valori);
                            }
                            else
                            {
                                for (quale = 0; quale < udTast.Rows.Count; quale++)
                                {
                                    // index < cell value means the cell value is at least index +
                                    // 1. The row's own number is absent from the grid, so this is
                                    // the first larger number.
                                    if (LeggiIndice(t.Key) < System.Convert.ToByte(udTast.Rows[quale].GetCellValue(2)))
                                    {
                                        valori = new object[3] { imageList1.Images[1], _RAM_Globale.Descrizioni.tastiere[LeggiIndice(t.Key)].descrizione, LeggiIndice(t.Key) + 1};
                                        udTast.Rows.Insert(quale, valori);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.Key.Contains(chiavi[15]))
                    {
                        if (t.Key.Contains("$"))
                        {
                            // Same steps for proxi, using the 64-bit mask and imageList1 image 2,
                            // as CompilaDataSetProxi does.
                            _RAM_Globale.DevPresenti.Proxi = myLib.general.SetBit64(_RAM_Globale.DevPresenti.Proxi, LeggiIndice(t.Key), false);
                            t.Parent.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 115, true) + " (" + (t.Parent.Nodes.Count - 1).ToString() + ")";
                            t.Remove();
                            if (LeggiIndice(t.Key) + 1 > udProxi.Rows.Count)
                            {
                                valori = new object[3] { imageList1.Images[2], _RAM_Globale.Descrizioni.proxi[LeggiIndice(t.Key)].descrizione, LeggiIndice(t.Key) + 1 };
                                udProxi.Rows.Add(valori);
                            }
                            else
                            {
                                for (quale = 0; quale < udProxi.Rows.Count; quale++)
                                {
                                    if (LeggiIndice(t.Key) < System.Convert.ToByte(udProxi.Rows[quale].GetCellValue(2)))
                                    {
                                        valori = new object[3] { imageList1.Images[2], _RAM_Globale.Descrizioni.proxi[LeggiIndice(t.Key)].descrizione, LeggiIndice(t.Key) + 1 };
                                        udProxi.Rows.Insert(quale, valori);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.Key.Contains(chiavi[16]))
                    {
                        if (t.Key.Contains("$"))
                        {
                            _RAM_Globale.expander.presenti = myLib.general.SetBit64(_RAM_Globale.expander.presenti, LeggiIndice(t.Key), false);
                            _RAM_Globale.DevPresenti.Expander = myLib.general.SetBit64(_RAM_Globale.DevPresenti.Expander, LeggiIndice(t.Key), false);
                            // Both expander.presenti and DevPresenti.Expander are cleared here.
                            t.Parent.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 116, true) + " (" + (t.Parent.Nodes.Count - 1).ToString() + ")";
                            t.Remove();
                            // Expanders use image 3, matching CompilaDataSetExpander.
                            if (LeggiIndice(t.Key) + 1 > udEspa.Rows.Count)
                            {
                                valori = new object[3] { imageList1.Images[3], _RAM_Globale.Descrizioni.expander[LeggiIndice(t.Key)].descrizione, LeggiIndice(t.Key) + 1 };
                                udEspa.Rows.Add(valori);
                            }
                            else
                            {
                                for (quale = 0; quale < udEspa.Rows.Count; quale++)
                                {
                                    if (LeggiIndice(t.Key) < System.Convert.ToByte(udEspa.Rows[quale].GetCellValue(2)))
                                    {
                                        valori = new object[3] { imageList1.Images[3], _RAM_Globale.Descrizioni.expander[LeggiIndice(t.Key)].descrizione, LeggiIndice(t.Key) + 1 };
                                        udEspa.Rows.Insert(quale, valori);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /**
         * funzioni di compilazione delle griglie partendo dai valori in memoria
         */
        public void CompilaDataSetTastiere()
        {
                // Shows the "immagine" column as images with a blank header, then refills udTast
                // with one row per slot from 0 to MAX_NUM_TASTIERE - 1. Each row holds the image,
                // the description and the 1-based number i + 1 in column 2, which DragDrop,
                // CancellaRiga and KeyDown all rely on.
                this.ugTast.DisplayLayout.Bands[0].Columns["immagine"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                this.ugTast.DisplayLayout.Bands[0].Columns["immagine"].Header.Caption = "";
                // Rows are cleared first, so a second call gives one row per slot, not duplicates.
                udTast.Rows.Clear();
            
                for (byte i = 0 ; i < general.MAX_NUM_TASTIERE;i++ ){
                        udTast.Rows.Add(new object[] { imageList1.Images[1], _RAM_Globale.Descrizioni.tastiere[i].descrizione,(i+1)});
            }
        }

        public void CompilaDataSetProxi()
        {
                // Same layout for proxi, with image 2 and MAX_NUM_PROXI rows.
                this.ugProxi.DisplayLayout.Bands[0].Columns["immagine"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                this.ugProxi.DisplayLayout.Bands[0].Columns["immagine"].Header.Caption = "";
                udProxi.Rows.Clear();

                for (byte i = 0; i < general.MAX_NUM_PROXI; i++)
                {
                    udProxi.Rows.Add(new object[] { imageList1.Images[2], _RAM_Globale.Descrizioni.proxi[i].descrizione, (i + 1) });
                }

            
        }

        public void CompilaDataSetExpander()
        {
                // Same layout for expanders, with image 3 and MAX_NUM_EXPANDER rows.
                this.ugEspa.DisplayLayout.Bands[0].Columns["immagine"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                this.ugEspa.DisplayLayout.Bands[0].Columns["immagine"].Header.Caption = "";
                udEspa.Rows.Clear();

                for (byte i = 0; i < general.MAX_NUM_EXPANDER; i++)
                {
                    udEspa.Rows.Add(new object[] { imageList1.Images[3], _RAM_Globale.Descrizioni.expander[i].descrizione, (i + 1) });
                }


        }

        /// <summary>
        /// Fills all three sources with the same rows as the three methods above. It does not clear
        /// them first, so it adds to whatever rows they already hold.
        /// </summary>
        private void CompilaDataSet()
        {
                this.ugTast.DisplayLayout.Bands[0].Columns["immagine"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                this.ugTast.DisplayLayout.Bands[0].Columns["immagine"].Header.Caption = "";
               
                for (byte i = 0 ; i < general.MAX_NUM_TASTIERE;i++ ){
                    
                        udTast.Rows.Add(new object[] { imageList1.Images[1], _RAM_Globale.Descrizioni.tastiere[i].descrizione,(i+1)});
            }
                
                this.ugProxi.DisplayLayout.Bands[0].Columns["immagine"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                this.ugProxi.DisplayLayout.Bands[0].Columns["immagine"].Header.Caption = "";
               
                for (byte i = 0; i < general.MAX_NUM_PROXI; i++)
                {
                    udProxi.Rows.Add(new object[] { imageList1.Images[2], _RAM_Globale.Descrizioni.proxi[i].descrizione, (i + 1) });
                }

                this.ugEspa.DisplayLayout.Bands[0].Columns["immagine"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
                this.ugEspa.DisplayLayout.Bands[0].Columns["immagine"].Header.Caption = "";

                for (byte i = 0; i < general.MAX_NUM_EXPANDER; i++)
                {
                    udEspa.Rows.Add(new object[] { imageList1.Images[3], _RAM_Globale.Descrizioni.expander[i].descrizione, (i + 1) });
                }

        }

        /// <summary>
        /// quale picks the grid: 0 keyboards, 1 proxi, 2 expanders. Any other value leaves myGrid
        /// null, and the Rows access throws NullReferenceException. riga is the 0-based slot, so
        /// the row whose cell 2 equals riga + 1 is deleted, without a prompt. The result is true
        /// whenever the grid had rows, even if none matched, and false only for an empty grid.
        /// </summary>
        public bool CancellaRiga(byte quale,byte riga)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid myGrid = null;
            switch(quale){
                case 0:
                    myGrid = ugTast;
                    break;
                case 1:
                    myGrid = ugProxi;
                    break;
                case 2:
                    myGrid = ugEspa;
                    break;
            }
            if (myGrid.Rows.Count > 0)
            {
                for (byte i = 0; i < myGrid.Rows.Count; i++)
                {
                    // Example: riga 4 deletes the row numbered 5.
                    if (System.Convert.ToByte(myGrid.Rows[i].Cells[2].Value) == (riga+1))
                        myGrid.Rows[i].Delete(false);
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Starts a drag from the keyboard grid. Quale takes the active row's 1-based number and
        /// Compo_Sel 0 marks the source; ultraTree1_DragDrop reads both. The payload is an
        /// imageList1 Bitmap, the only data the tree's DragEnter accepts.
        /// </summary>
        private void ugTast_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            System.Drawing.Image immagineDrag = null;
            immagineDrag = imageList1.Images[1];
            // ActiveRow must be set; otherwise this throws NullReferenceException.
            Quale = System.Convert.ToByte(this.ugTast.ActiveRow.Cells[2].Value);
            Compo_Sel = 0;
            // DoDragDrop blocks until the drop or cancel, so the tree's drop handler runs inside
            // this call.
            this.ultraTree1.DoDragDrop(immagineDrag, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Same as ugTast_DragEnter, started by the grid's SelectionDrag and offering all effects.
        /// </summary>
        private void ugTast_SelectionDrag(object sender, CancelEventArgs e)
        {
            System.Drawing.Image immagineDrag = null;
            immagineDrag = imageList1.Images[1];
            Quale = System.Convert.ToByte(this.ugTast.ActiveRow.Cells[2].Value);

            Compo_Sel = 0;
            this.ultraTree1.DoDragDrop(immagineDrag, DragDropEffects.All);
        }
        
        /// <summary>
        /// Proxi source: image 2, Compo_Sel 1.
        /// </summary>
        private void ugProxi_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            System.Drawing.Image immagineDrag = null;
            immagineDrag = this.imageList1.Images[2];
            Quale = System.Convert.ToByte(this.ugProxi.ActiveRow.Cells[2].Value);

            Compo_Sel = 1;
            this.ultraTree1.DoDragDrop(immagineDrag, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void ugProxi_SelectionDrag(object sender, CancelEventArgs e)
        {
            System.Drawing.Image immagineDrag = null;
            immagineDrag = this.imageList1.Images[2];
            Quale = System.Convert.ToByte(this.ugProxi.ActiveRow.Cells[2].Value);

            Compo_Sel = 1;
            this.ultraTree1.DoDragDrop(immagineDrag, DragDropEffects.All);
        }
        
        /// <summary>
        /// Expander source: image 3, Compo_Sel 2.
        /// </summary>
        private void ugEspa_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            System.Drawing.Image immagineDrag = null;
            immagineDrag = this.imageList1.Images[3];
            Quale = System.Convert.ToByte(this.ugEspa.ActiveRow.Cells[2].Value);

            Compo_Sel = 2;
            this.ultraTree1.DoDragDrop(immagineDrag, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void ugEspa_SelectionDrag(object sender, CancelEventArgs e)
        {
            System.Drawing.Image immagineDrag = null;
            immagineDrag = this.imageList1.Images[3];
            Quale = System.Convert.ToByte(this.ugEspa.ActiveRow.Cells[2].Value);

            Compo_Sel = 2;
            this.ultraTree1.DoDragDrop(immagineDrag, DragDropEffects.All);
        }

        /// <summary>
        /// Entering the tab whose index equals general.PROGRAM_MODE replays AfterSelect with the
        /// current selection, so the panel is built again. Leaving it closes the form hosted first
        /// in mainPanel and empties the panel.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (tabControl1.SelectedTab.Index == general.PROGRAM_MODE)
            {
                
                Infragistics.Win.UltraWinTree.SelectEventArgs selezEvent = new Infragistics.Win.UltraWinTree.SelectEventArgs(ultraTree1.SelectedNodes);
                this.ultraTree1_AfterSelect(sender, selezEvent);
            }
            else
            {
                // Controls[0] is cast to Form, so the panel must hold a Form in that slot.
                if (mainPanel.Controls.Count > 0)
                {
                    ((Form)mainPanel.Controls[0]).Close();
                    mainPanel.Controls.Clear();
                }
                if (ultraTree1.SelectedNodes.Count > 0)
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode n = (Infragistics.Win.UltraWinTree.UltraTreeNode)ultraTree1.SelectedNodes.All[0];
                }
            }
        }

        /// <summary>
        /// Reads the firmware revision, then keyboards, proxi, expanders and terminals over one
        /// Comm connection, rebuilding each grid and tree group in turn. Each failure path ends the
        /// same way: AbilitaDisabilitaOperazioni(0), ChiudiConnessione and the default cursor, then
        /// return. Groups already rebuilt stay as they are.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Comm myCom = new Comm(_RAM_Globale, _DatiGlobali,ref _Cliente ,0,true);
            Cursor = Cursors.WaitCursor;
            AbilitaDisabilitaOperazioni(1);
            if  (!myCom.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,_RAM_Globale.Centrale.CodiceInstallatore,ref _ActiveTab))
            {
                AbilitaDisabilitaOperazioni(0);
                myCom.ChiudiConnessione();
                Cursor = Cursors.Default;
                return;
            }
            // The group is cleared before the read and again once the descriptions arrive.
            ultraTree1.Nodes[0].Nodes.Clear();
            if (myCom.LeggiTastiereConfigurate(ref _RAM_Globale,ref toolStripProgressBar1))
            {

                if (myCom.LeggiDescrizioniTastiere(ref _RAM_Globale, 0xFFFF, ref toolStripProgressBar1))
                {
                    ultraTree1.Nodes[0].Nodes.Clear();
                    // The grid is refilled with every slot first. Each present bit then adds a
                    // tree node and removes its row, so the grid ends up holding only absent
                    // devices. Example: with bits 0 and 2 set, nodes chiavi[14]$0 and $2 are
                    // added, and the rows numbered 1 and 3 leave the grid.
                    CompilaDataSetTastiere();
                    for (byte i = 0; i < general.MAX_NUM_TASTIERE; i++)
                    {
                        if(myLib.general.IsBitSet16(_RAM_Globale.DevPresenti.Tastiere,i))
                        {
                            ultraTree1.Nodes[0].Nodes.Add(chiavi[14] + "$" + i.ToString(), _RAM_Globale.Descrizioni.tastiere[i].descrizione);
                            // The label is refreshed on every added node, so it ends with the
                            // final count.
                            ultraTree1.Nodes[0].Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 114, true) + " (" + ultraTree1.Nodes[0].Nodes.Count.ToString() + ")";
                            CancellaRiga(0, i);
                        }
                    }
                }
                else
                {
                    AbilitaDisabilitaOperazioni(0);
                    myCom.ChiudiConnessione();
                    Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                AbilitaDisabilitaOperazioni(0);
                myCom.ChiudiConnessione();
                Cursor = Cursors.Default;
                return;
            }
            
            ultraTree1.Nodes[1].Nodes.Clear();
            if (myCom.LeggiProxiConfigurati(ref _RAM_Globale, ref toolStripProgressBar1))
            {
                if (myCom.LeggiDescrizioniProxi(ref _RAM_Globale, 0xFFFF, ref toolStripProgressBar1))
                {
                    
                    ultraTree1.Nodes[1].Nodes.Clear();
                    // Same rebuild for proxi, with the 64-bit mask.
                    CompilaDataSetProxi();
                    for (byte i = 0; i < general.MAX_NUM_PROXI; i++)
                    {
                        if(myLib.general.IsBitSet64(_RAM_Globale.DevPresenti.Proxi,i))
                        {
                            ultraTree1.Nodes[1].Nodes.Add(chiavi[15] + "$" + i.ToString()  , _RAM_Globale.Descrizioni.proxi[i].descrizione);
                            ultraTree1.Nodes[1].Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 115, true) + " (" + ultraTree1.Nodes[1].Nodes.Count.ToString() + ")";
                            CancellaRiga(1, i);
                        }
                    }
                }
                else
                {
                    AbilitaDisabilitaOperazioni(0);
                    myCom.ChiudiConnessione();
                    Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                AbilitaDisabilitaOperazioni(0);
                myCom.ChiudiConnessione();
                Cursor = Cursors.Default;
                return;
            }
            
            ultraTree1.Nodes[2].Nodes.Clear();
            // The expander read takes no progress bar; the description read does.
            if (myCom.LeggiExpanderConfigurati(ref _RAM_Globale))
            {
                if (myCom.LeggiDescrizioniExpander(ref _RAM_Globale, 0xFFFF, ref toolStripProgressBar1))
                {
                    ultraTree1.Nodes[2].Nodes.Clear();
                    CompilaDataSetExpander();
                    for (byte i = 0; i < general.MAX_NUM_EXPANDER; i++)
                    {
                        if (myLib.general.IsBitSet64(_RAM_Globale.DevPresenti.Expander, i))
                        {
                            ultraTree1.Nodes[2].Nodes.Add(chiavi[16] + "$" + i.ToString(), _RAM_Globale.Descrizioni.expander[i].descrizione);
                            ultraTree1.Nodes[2].Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 116, true) + " (" + ultraTree1.Nodes[2].Nodes.Count.ToString() + ")";
                            CancellaRiga(2, i);
                        }
                    }
                }
                else
                {
                    AbilitaDisabilitaOperazioni(0);
                    myCom.ChiudiConnessione();
                    Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                AbilitaDisabilitaOperazioni(0);
                myCom.ChiudiConnessione();
                Cursor = Cursors.Default;
                return;
            }
            
            // Its result is not checked, so aggiungiEventi and the closing steps run either way.
            myCom.LeggiTerminali(ref _RAM_Globale, ref toolStripProgressBar1);
            
            aggiungiEventi(general.MAX_NUM_EVENTI);
            // Closes the same way the failure paths do, but only after all reads.
            AbilitaDisabilitaOperazioni(0);
            myCom.ChiudiConnessione();
            Cursor = Cursors.Default;

        }

    }
}
