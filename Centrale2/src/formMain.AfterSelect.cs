#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace Centrale2
{
    
    
    /// <summary>
    /// formMain
    /// </summary>
    public partial class formMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on each tree selection. In program mode it drops the child form shown in mainPanel,
        /// builds the form the first selected node's key calls for, and embeds it. The chiavi
        /// substrings in the key pick the section, and a "$" picks the per-device editor over the
        /// section summary.
        /// </summary>
        private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode nodo = null;
            string[] tstr, tstr1, tstr2;
            byte Centrale, Scheda, PaginaRiepilogo;
            short Pagina;
            // Has at least 10 entries and at least one per selected node, so the multi-selection
            // loops below stay in bounds. Entries past the selection stay 0.
            byte[] Dispositivi = new byte[Math.Max(10, ultraTree1.SelectedNodes.Count)];
            // Only element 0 of these is written below, for a single event detail node.
            int[] eventi = new int[10];
            int[] dettagli = new int[10];

            // An empty selection changes nothing, not even the tab.
            if (ultraTree1.SelectedNodes.Count > 0)
            {
                tabControl1.Tabs[1].Selected = true;

                // Tab 1 has just been selected, so this compares that tab's index with
                // general.PROGRAM_MODE. When they differ, the else branch at the end only reads
                // the node.
                if (tabControl1.SelectedTab.Index == general.PROGRAM_MODE)
                {
                    // Only the first selected node's key decides which form opens. The other
                    // selected nodes only supply device numbers.
                    nodo = ultraTree1.SelectedNodes.All[0] as Infragistics.Win.UltraWinTree.UltraTreeNode;
                    // The previous child is closed and removed before a new one is built, so at
                    // most one child form sits in the panel.
                    if (mainPanel.Controls.Count > 0)
                    {
                        ((Form)mainPanel.Controls[0]).Close();
                        mainPanel.Controls.Clear();
                        mainPanel.Refresh();
                    }

                    #region Apertura avanzate evento e autoazioni
                    // A key containing "EVENTI" also selects the node with the same key among the
                    // children of the fourth root node's seventh child. That position is fixed by
                    // index, so reordering the tree changes which nodes are searched.
                    if (nodo.Key.Contains("EVENTI"))
                    {
                        for (int i = 0; i < ultraTree1.Nodes[3].Nodes[6].Nodes.Count; i++)
                        {
                            if (ultraTree1.Nodes[3].Nodes[6].Nodes[i].Key == nodo.Key)
                            {
                                ultraTree1.Nodes[3].Nodes[6].Nodes[i].Selected = true;
                            }
                        }
                    }
                    #endregion

                    #region Costruzione finestre

                    // The section checks below are separate ifs, not else-ifs, and use Contains. A
                    // key holding several chiavi texts builds a form in each matching block, and
                    // only the last one built is shown.
                    Form figlio = null;
                    if (nodo.Key.Contains(chiavi[1]))
                    {
                        //è una zona allarme
                        if (nodo.Key.Contains("$"))
                        {
                            // With several nodes selected, Dispositivi gets one device per
                            // selected node, in selection order. The count passed with it tells
                            // the editor how many entries are used.
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Partizioni(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente, this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_Partizioni(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente, this);
                                // Single-device editors are tagged "section-device", so the Tag
                                // tells apart two editors of the same kind. A multi-selection
                                // editor gets no Tag.
                                figlio.Tag = general.IDX_ZONE_ALLARME.ToString() + "-" + Dispositivi[0];

                            }
                        }
                        else
                        {
                            // The node without "$" is the zone summary. Summary forms are tagged
                            // with the section index alone.
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_ZONE_ALLARME,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_ZONE_ALLARME.ToString();
                        }
                    }

                    // Timers have no summary form. A key without "$" leaves figlio as the blocks
                    // above set it, or null.
                    if (nodo.Key.Contains(chiavi[6]))
                    {
                        //temporizzazioni
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Timers(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);


                                figlio = new Living_Timers(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                                figlio.Tag = general.IDX_TIMERS.ToString() + "-" + Dispositivi[0];

                            }
                        }
                    }

                    if (nodo.Key.Contains(chiavi[8]))
                    {
                        //telefono
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Telefono(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_Telefono(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                                figlio.Tag = general.IDX_TELEFONO.ToString() + "-" + Dispositivi[0];

                            }
                        }
                        else
                        {
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_TELEFONO,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_TELEFONO.ToString();
                        }
                    }

                    // Only a key with "$" reaches the modes editor. Without it, the summary is
                    // built with the section index as Tag.
                    if (nodo.Key.Contains(chiavi[2]))
                    {
                        //zona modi inserimento 
                        //non multiselezionabile
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                figlio = new Living_ModiInserimento(ref _RAM_Globale, ref _DatiGlobali, Dispositivi, ultraTree1,
                                    Convert.ToByte(ultraTree1.SelectedNodes.Count), _Cliente, progressBar1, this);
                                figlio.Tag = general.IDX_MODI_INSERIMENTO.ToString() + "-" + Dispositivi[0];

                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);


                                figlio = new Living_ModiInserimento(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), _Cliente, progressBar1, this);
                                figlio.Tag = general.IDX_MODI_INSERIMENTO.ToString() + "-" + Dispositivi[0];

                            }
                        }
                        else
                        {
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_MODI_INSERIMENTO,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_MODI_INSERIMENTO.ToString();
                        }
                    }

                    if (nodo.Key.Contains(chiavi[5]))
                    {
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                figlio = new Livinh_Chiavi(ref _RAM_Globale, ref _DatiGlobali, Dispositivi, ultraTree1,
                                    Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);
                                figlio = new Livinh_Chiavi(ref _RAM_Globale, ref _DatiGlobali, Dispositivi, ultraTree1,
                                    Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                                figlio.Tag = general.IDX_CHIAVI.ToString() + "-" + Dispositivi[0];

                            }
                        }
                        else
                        {
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_CHIAVI,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_CHIAVI.ToString();
                        }
                        
                    }

                    if (nodo.Key.Contains(chiavi[4]))
                    {
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                figlio = new Living_Codici(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);
                                
                                figlio = new Living_Codici(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), progressBar1, ref _Cliente, this);
                                figlio.Tag = general.IDX_CODICI.ToString() + "-" + Dispositivi[0];

                            }
                        }
                        else
                        {
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_CODICI,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_CODICI.ToString();
                        }
                    }

                    // Terminals use one editor for both cases.
                    if (nodo.Key.Contains(chiavi[10]))
                    {
                        //terminali
                        //multiselezione gestita
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Terminali(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), this, _Cliente, ref progressBar1,
                                ref chiavi);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_Terminali(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), this, _Cliente, ref progressBar1,
                                ref chiavi);
                                figlio.Tag = general.IDX_TERMINALI.ToString() + "-" + Dispositivi[0];
                            }
                        }
                        else
                        {
                            // The summary node opens the same terminal editor with a device count
                            // of 0 and no Tag.
                            figlio = new Living_Terminali(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, 0, this, _Cliente, ref progressBar1, ref chiavi);
                        }
                    }

                    // Message keys come in three shapes. Those with "&" open one page, those with
                    // "$" open a summary, and the rest open the message functions form.
                    if (nodo.Key.Contains(chiavi[13])) //messaggi
                    {
                        // "&" is checked before "$" because a page key contains both.
                        if (nodo.Key.Contains("&"))
                        {
                            //Funzioni messaggi
                            tstr = nodo.Key.Split('$');
                            // A key ending in "$2&3#15" gives Centrale 2, Scheda 3 and Pagina 15.
                            tstr1 = tstr[1].Split('&');
                            // Convert.ToByte throws on text that is not a number from 0 to 255,
                            // and Convert.ToInt16 on one outside -32768..32767.
                            Centrale = Convert.ToByte(tstr1[0]);
                            tstr2 = tstr1[1].Split('#');
                            Scheda = Convert.ToByte(tstr2[0]);
                            Pagina = Convert.ToInt16(tstr2[1]);

                            figlio = new Living_Messaggi(ref _RAM_Globale, ref _DatiGlobali, Centrale, Scheda, Pagina,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref _Cliente, this);
                            // The whole key is the Tag, since it alone carries centrale, board and
                            // page.
                            figlio.Tag = nodo.Key;
                        }
                        else if (nodo.Key.Contains("$"))
                        {
                            //riepilogo messaggi

                            tstr = nodo.Key.Split('$');
                            // The summary page is looked up from the text after "$".
                            PaginaRiepilogo = TrovaPaginaMessaggi(tstr[1]); //messaggi
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, PaginaRiepilogo,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = nodo.Key;
                        }
                        else

                            figlio = new Living_FunzioniMessaggi(ref _RAM_Globale,
                                ref _DatiGlobali, ref _Cliente, this); //funzioni messaggi
                    }

                    // For outputs, only the key without "$" builds a form here, the summary tagged
                    // with the section index.
                    if (nodo.Key.Contains(chiavi[12]))
                    {
                        //uscite
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);
                            }
                        }
                        else
                        {
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_USCITE,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_USCITE.ToString();
                        }
                    }

                    // Areas follow the same pattern as alarm zones, with Living_Zone as the
                    // per-device editor.
                    if (nodo.Key.Contains(chiavi[11])) //aree
                    {
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Zone(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_Zone(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                    ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), this);
                                figlio.Tag = general.IDX_AREE.ToString() + "-" + Dispositivi[0];
                            }
                        }
                        else
                        {
                            figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali, general.IDX_AREE,
                            ref progressBar1, 65535, _Cliente, this, ultraTree1, ref chiavi);
                            figlio.Tag = general.IDX_AREE.ToString();
                        }
                    }

                    // Event keys without "$" open the event functions form, with no Tag.
                    if (nodo.Key.Contains(chiavi[7])) //eventi
                    {

                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                figlio = new Living_eventi(ref _RAM_Globale,
                                    ref _DatiGlobali, eventi, ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count),
                                    progressBar1, ref _Cliente, dettagli, this);
                            }
                            else
                            {
                                // A detail node gives the event number and its detail from the
                                // key. The form's Tag uses the fixed prefix "7", the same page
                                // number passed to the event summaries below.
                                if (nodo.Key.Contains("dett"))
                                {
                                    eventi[0] = trovaDispositivo1(nodo.Key);
                                    dettagli[0] = (trovaDettagli(nodo.Key));
                                    figlio = new Living_eventi(ref _RAM_Globale,
                                    ref _DatiGlobali, eventi, ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count),
                                    progressBar1, ref _Cliente, dettagli, this);
                                    figlio.Tag = "7" + "-" + eventi[0];
                                }
                                else
                                {
                                    // Each listed constant is passed to the summary unchanged.
                                    // Only a device value matching none of them is replaced by
                                    // general.IDX_SUPERTASTO. trovaDispositivo is called again for
                                    // every comparison, on the same key.
                                    if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_ALLARME_ZONA)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_ALLARME_ZONA, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_SABOTAGGIO_TERMINALE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_SABOTAGGIO_TERMINALE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_SABOTAGGIO_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_SABOTAGGIO_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_ESCLUSIONE_ZONA)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_ESCLUSIONE_ZONA, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_PARTIZIONE_NON_PRONTA_INS)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_PARTIZIONE_NON_PRONTA_INS, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICHIESTA_INS_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICHIESTA_INS_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICHIESTA_INS_PARTIZIONE_STAY, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_INSERIMENTO_EFF_PART)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_INSERIMENTO_EFF_PART, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_INSERIMENTO_EFF_PART_STAY)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_INSERIMENTO_EFF_PART_STAY, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RESET_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RESET_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_TEMPO_DI_USCITA_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_CAMPANELLO_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_CAMPANELLO_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICONOSCIMENTO_CODICE_UTENTE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_TELEFONATA_FALLITA)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_TELEFONATA_FALLITA, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_TIMER)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_TIMER, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else if (Convert.ToInt32(trovaDispositivo(ultraTree1.SelectedNodes[0].Key)) == general.IDX_SUPERTASTO)
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_SUPERTASTO, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    else
                                        figlio = new riepilogo_generico(ref _RAM_Globale, _DatiGlobali,
                                        7, ref progressBar1, general.IDX_SUPERTASTO, _Cliente, this,
                                        ultraTree1, ref chiavi);
                                    // The Tag takes the raw device value, even when the summary
                                    // received general.IDX_SUPERTASTO in its place.
                                    figlio.Tag = "7" + "-" + trovaDispositivo(ultraTree1.SelectedNodes[0].Key);
                                }
                            }
                        }
                        else
                            figlio = new Living_FunzioniEventi(ref _RAM_Globale,
                                ref _DatiGlobali, ref _Cliente, this);
                    }

                    // For keypads, the "$" node opens the keypad editor. The section node opens
                    // frmParametriTastiere.
                    if (nodo.Key.Contains(chiavi[14]))
                    {
                        //Tastiere
                        //multiselezione gestita
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Tastiere(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente,
                                this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_Tastiere(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente,
                                this);
                                // Appending the char '-' to the string gives the same
                                // "section-device" text as the "-" used elsewhere.
                                figlio.Tag = general.IDX_TASTIERA.ToString() + '-' + Dispositivi[0];
                            }
                        }
                        else
                        {
                            // The section node opens the keypad parameter form, tagged with the
                            // section index.
                            figlio = new frmParametriTastiere(ref _RAM_Globale, ref _DatiGlobali, ref _Cliente, ref progressBar1, this);
                            figlio.Tag = general.IDX_TASTIERA.ToString();
                        }
                    }

                    // For proximity readers, the "$" node opens Living_Proxi. The section node
                    // opens Riepilogo_Proxi.
                    if (nodo.Key.Contains(chiavi[15]))
                    {
                        //Proxi
                        //multiselezione gestita
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_Proxi(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente,
                                this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_Proxi(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente,
                                this);
                                figlio.Tag = general.IDX_PROXI.ToString() + '-' + Dispositivi[0];
                            }
                        }
                        else
                        {
                            // The reader summary takes no device list. It lists every reader
                            // marked present.
                            figlio = new Riepilogo_Proxi(ref _RAM_Globale, ref _DatiGlobali, ref _Cliente, this);
                            figlio.Tag = general.IDX_PROXI.ToString();
                        }
                    }

                    // Expanders have no summary form. A key without "$" leaves figlio as the
                    // blocks above set it.
                    if (nodo.Key.Contains(chiavi[16]))
                    {
                        //Espansioni
                        //multiselezione gestita
                        if (nodo.Key.Contains("$"))
                        {
                            if (ultraTree1.SelectedNodes.Count > 1)
                            {
                                for (byte i = 0; i < ultraTree1.SelectedNodes.Count; i++)
                                    Dispositivi[i] = trovaDispositivo(ultraTree1.SelectedNodes[i].Key);

                                figlio = new Living_espansioni(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente,
                                this);
                            }
                            else
                            {
                                Dispositivi[0] = trovaDispositivo(ultraTree1.SelectedNodes[0].Key);

                                figlio = new Living_espansioni(ref _RAM_Globale, ref _DatiGlobali, Dispositivi,
                                ultraTree1, Convert.ToByte(ultraTree1.SelectedNodes.Count), ref progressBar1, ref _Cliente,
                                this);
                                figlio.Tag = general.IDX_ESPANSIONI.ToString() + '-' + Dispositivi[0];
                            }
                        }
                    }

                    // Checked after all device sections, so a key holding chiavi[0] opens the
                    // central's form whatever section text it also contains. Only the logger check
                    // below comes later.
                    if (nodo.Key.Contains(chiavi[0]))
                    {
                        //finestre poppopp centrale
                        figlio = new Living_Centrale(ref _RAM_Globale, ref _DatiGlobali, ref _Cliente, ref progressBar1, this);
                        figlio.Tag = general.IDX_CENTRALE.ToString();
                    }

                    if (nodo.Key.Contains(chiavi[9]))
                    {
                        //LOGGER nuova grafica
                        figlio = new Living_Logger(ref _RAM_Globale, ref _DatiGlobali, ref _Cliente, this);
                        // The logger is tagged "9".
                        figlio.Tag = "9";
                    }
                    #endregion

                    if (figlio != null)
                    {
                        // WinForms will not add a top-level form to another control's Controls. It
                        // must stop being top-level first.
                        figlio.TopLevel = false;
                        figlio.FormBorderStyle = FormBorderStyle.None;
                        figlio.WindowState = FormWindowState.Maximized;

                        // When the sender is a TabControl, the form is added straight away.
                        if (!(sender is TabControl))
                        {
                            if (mainPanel.Controls.Count > 0)
                            {
                                if ((figlio.Name != ((Form)mainPanel.Controls[0]).Name) ||
                                    (Convert.ToString(figlio.Tag) != Convert.ToString(((Form)mainPanel.Controls[0]).Tag)))
                                {
                                    ((Form)mainPanel.Controls[0]).Close();
                                    mainPanel.Controls.Clear();
                                    mainPanel.Controls.Add(figlio);
                                }
                            }
                            else
                                mainPanel.Controls.Add(figlio);
                        }
                        else
                            mainPanel.Controls.Add(figlio);

                        // Controls[0] is whichever form ended up in the panel. It is placed at the
                        // client origin before being shown.
                        if (mainPanel.Controls.Count > 0)
                        {
                            ((Form)mainPanel.Controls[0]).Top = mainPanel.ClientRectangle.Top;
                            ((Form)mainPanel.Controls[0]).Left = mainPanel.ClientRectangle.Left;
                            ((Form)mainPanel.Controls[0]).Show();
                            // Mono lays a maximized child form out with the borders it does not have: docked once shown, it
                            // fills the panel and scrolls its own content, as a maximized child does.
                            ((Form)mainPanel.Controls[0]).Dock = DockStyle.Fill;
                            mainPanel.Refresh();
                        }
                    }
                    else
                    {
                        // No block matched the key, so the panel is left empty.
                        if (mainPanel.Controls.Count > 0)
                            ((Form)mainPanel.Controls[0]).Close();

                        mainPanel.Controls.Clear();
                        mainPanel.Refresh();
                    }
                }
                else
                {
                    // Outside program mode only the node is read. No form is built or closed.
                    nodo = ultraTree1.SelectedNodes.All[0] as Infragistics.Win.UltraWinTree.UltraTreeNode;
                }
            }
        }
    }
}
#pragma warning restore 1591
