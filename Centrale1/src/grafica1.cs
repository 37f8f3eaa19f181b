/*
 * Builds a docked explorer-bar menu from rows of a global string table, and embeds a form chosen
 * by a key string into a host panel. LoadMenuCentrale reads row 900 for the dock pane's caption,
 * tooltip and tab image. It then scans rows 901 to 1000 and turns each row whose column 4 is "2"
 * into a group or an item keyed "column4-column5". GestioneFormPrg switches on such a key, and any
 * form it gets becomes a borderless child filling the panel, replacing what the panel held.
 */
using Centrale1;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using myLib;
using Projects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Centrale1
{
    public class grafica1
    {
        //COSTANTI CHE IDENTIFICANO L'ID DELLE FORM E DEI REPORT
        const string ID_FORM_1 = "2-21";

        public static void StampaForm(Form FormAttiva)
        {
        }


        //GESTIONE FORM
        //*****************************************************************************************
        //ID_FORM = PADRE_FORM


        public static Form GestioneFormPrg(string chiave, ref general.Tag_RAM_Globale RamGlobale, globaldef.globaldatatype DatiGloali, ref System.Windows.Forms.Panel Panel)
        {
            Form FormCaricata = null;
            // A key with no matching case leaves the result null, so the panel is left untouched
            // and null is returned.
            switch (chiave)
            {
                
                case ID_FORM_1:
                    
                    break;
            }
            if (FormCaricata != null)
            {
                // A Form must stop being top-level before it can be added to another control's
                // collection, because WinForms refuses to add a top-level control as a child.
                FormCaricata.TopLevel = false;
                FormCaricata.Dock = System.Windows.Forms.DockStyle.Fill;
                FormCaricata.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                FormCaricata.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                // Clearing first leaves the new form as the panel's only control.
                Panel.Controls.Clear();
                Panel.Controls.AddRange(new System.Windows.Forms.Control[] { FormCaricata });
            }
            return FormCaricata;
        }

        public static void LoadMenuCentrale(globaldef.globaldatatype DatiGlobali, ref Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ExCentrale1, Infragistics.Win.UltraWinDock.DockableControlPane Panel1)
        {
            string str;
            string strFunzione;
            int n;
            int nImage;
            // A new Form2 is created to borrow its imageList1, and the explorer bar uses the same
            // list, so every image index read below points into it.
            Form2 frm2 = new Form2();
            ExCentrale1.ImageListSmall = frm2.imageList1;
            Panel1.Text = myLib.StringheFunct.CercaStringa(900, DatiGlobali.StringheGlobali, 0, true);
            Panel1.TextTab = myLib.StringheFunct.CercaStringa(900, DatiGlobali.StringheGlobali, 0, true);
            Panel1.ToolTipCaption = myLib.StringheFunct.CercaStringa(900, DatiGlobali.StringheGlobali, 1, true);
            Panel1.ToolTipTab = myLib.StringheFunct.CercaStringa(900, DatiGlobali.StringheGlobali, 1, true);
            // Column 7 holds an image index, and an empty value means 0; a non-numeric value makes
            // int.Parse throw.
            if (myLib.StringheFunct.CercaStringa(900, DatiGlobali.StringheGlobali, 7, true) != "")
            {
                nImage = int.Parse(myLib.StringheFunct.CercaStringa(900, DatiGlobali.StringheGlobali, 7, true));
            }
            else
            {
                nImage = 0;
            }
            // Indexes outside 0 to Count-1 are ignored, so an empty image list sets no tab image.
            if (nImage >= 0 && nImage <= frm2.imageList1.Images.Count - 1)
            {
                Panel1.Settings.TabAppearance.Image = frm2.imageList1.Images[nImage];
            }

            // Groups are cleared so that a repeated call rebuilds the menu instead of appending to
            // it.
            ExCentrale1.Groups.Clear();
            // Rows are read in ascending id order, and this matters: an item finds its group only
            // if that group's row had a lower id and was already processed.
            for (n = 901; n <= 1000; n++)
            {
                str = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 4, true);
                if (str == "2")
                {
                    strFunzione = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 5, true);
                    // A one-character column 5 makes a group and a longer one makes an item; an
                    // empty column 5 produces nothing.
                    if (strFunzione.Length == 1)
                    {
                        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup Gruppo01 = new UltraExplorerBarGroup();
                        Gruppo01.Text = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 0, true);
                        Gruppo01.ToolTipText = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 1, true);
                        str = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 4, true) + '-' + myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 5, true);
                        Gruppo01.Key = str;
                        ExCentrale1.Groups.Add(Gruppo01);
                    }
                    else if (strFunzione.Length > 1)
                    {
                        int indexGrup;
                        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem Item01 = new UltraExplorerBarItem();
                        Item01.Text = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 0, true);
                        Item01.ToolTipText = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 1, true);
                        Item01.Key = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 4, true) + '-' + myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 5, true);
                        if (myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 7, true) != "")
                        {
                            // nImage is only overwritten when column 7 is non-empty, so an item
                            // without an image index gets no image.
                            nImage = int.Parse(myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 7, true));
                            if (nImage >= 0 && nImage <= frm2.imageList1.Images.Count - 1)
                            {
                                Item01.Settings.AppearancesSmall.Appearance.Image = frm2.imageList1.Images[nImage];
                            }
                        }
                        // The parent group key is column 4, a dash and the first character of
                        // column 5. For example, an item row with column 5 "A3" gets key "2-A3"
                        // and looks for group "2-A".
                        str = myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 4, true) + '-' + myLib.StringheFunct.CercaStringa(n, DatiGlobali.StringheGlobali, 5, true).Substring(0, 1);
                        indexGrup = ExCentrale1.Groups.IndexOf(str);
                        // If no group with that key exists, the item is silently dropped.
                        if (indexGrup > -1)
                        {
                            ExCentrale1.Groups[indexGrup].Items.Add(Item01);
                        }

                    }
                }
            }
        }

    }
}
