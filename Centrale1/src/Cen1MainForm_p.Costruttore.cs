using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

using System.Runtime.InteropServices;
using globaldef;
using myLib;


namespace Centrale1
{
    //===================================================================
    //====VARIABLES - Definisce variabili utilizzate nel programma
	//===================================================================    
    public partial class Cen1MainForm_p : System.Windows.Forms.Form
    {
        //====VARIABILI DI SISTEMA
        private  System.ComponentModel.IContainer components = null;
        private  bool segnalazione = false;
        private  Infragistics.Win.UltraWinDataSource.UltraDataSource udLogger = null;
        //===================================================================
        //====METHOD, Funzione Generica di Inizializzazione delle variabili e 
        //====                    il loro collegamento con le variabili globali
        //===================================================================	
        public  Cen1MainForm_p(ref  globaldatatype.DatiAnagrafici Cliente, ref  globaldatatype DatiGlobali, ref  general.Tag_RAM_Globale RamGlobale)
        {
            //====Inizializza i componenti
            InitializeComponent();
            //====Collega i punatori dalle variabili locali a quelle globali
            _Cliente = Cliente;
            // Any later change to the RAM structure must reach this field, because change checks
            // and page saving read _RamGlobale.
            _RamGlobale = RamGlobale;
            _DatiGlobali = DatiGlobali;
            //====Inizializza la struttura di ripristino parametri
            _RamVerifica = new byte[general.DimensioneVerifica(RamGlobale)];
            //====Richiama la procedura di ripristino parametri
            general.CopiaStrutturaVerifica(ref RamGlobale, _RamVerifica);
        }//END PUBLIC
        //===================================================================
        //====METHOD - Risistema la posizione delle finestre agganciate 
        //===================================================================
        public  void HideFloatingPanels()
        {
            Point pt;
            // Only docked areas are handled; floating areas keep their current position.
            for ( int i = 0; i < this.ultraDockManager1.DockAreas.Count; i++ ) 
            {
                if ( this.ultraDockManager1.DockAreas[i].DockedState == DockedState.Docked ) 
                {
                    // The floating position is saved first, because ResetFloatingLocation would
                    // otherwise lose it when it is written back after the reset.
                    pt = this.ultraDockManager1.DockAreas[i].FloatingLocation;
                    this.ultraDockManager1.DockAreas[i].ResetFloatingLocation();
                    this.ultraDockManager1.DockAreas[i].FloatingLocation = pt;
                }
            }
        }//END PUBLIC
        //===================================================================
        //====METHOD - Salva la pagina corrente dalle miniforms
        //===================================================================
        public  void SalvaPaginaCorrente()
        {
            for ( int i = 0; i < this.ultraDockManager1.ControlPanes.Count; i++ ) {
                // Only the first selected tab is checked and shown, and if no pane is selected
                // nothing is saved.
                if ( this.ultraDockManager1.ControlPanes[i].IsSelectedTab ) 
                {
                    ControllaeVisualizza(this.ultraDockManager1.ControlPanes[i].Key);
                    break;
                }
            }
        }//END PUBLIC
        //===================================================================
        //====METHOD - Evidenzia i campi numero di telefono vuoti nella matrice segnalazioni
        //====                   
        //===================================================================	
        private  void ScopriNascondiNumeriVuoti()
        {
            //==Percorre la lista dei 10 numeri di telefono
            for ( int i = 0; i < 10; i++ ) {
                //==Se il numero di telefono è vuoto, evidenzia in grigio le intestazioni delle colonne legate ad esso
                if ( _RamGlobale.Agenda.NumTel[i].numero == "" ) 
                {
                        // Columns are named with a suffix from 1 to 10, so phone number index 3
                        // maps to "vocnumtel4", "smsnumtel4" and "cidnumtel4".
                        this.ugEventi.DisplayLayout.Bands[0].Columns["vocnumtel" + general.ConvertiToInt16(i + 1)].Header.Appearance.ForeColor = Color.Silver;
                        this.ugEventi.DisplayLayout.Bands[0].Columns["smsnumtel" + general.ConvertiToInt16(i + 1)].Header.Appearance.ForeColor = Color.Silver;
                        this.ugEventi.DisplayLayout.Bands[0].Columns["cidnumtel" + general.ConvertiToInt16(i + 1)].Header.Appearance.ForeColor = Color.Silver;
                }
                else
                {
                    // When a number is filled in again, the header colour is reset, so re-running
                    // this method undoes an earlier greying.
                    this.ugEventi.DisplayLayout.Bands[0].Columns["vocnumtel" + general.ConvertiToInt16(i + 1)].Header.Appearance.ResetForeColor();
                    this.ugEventi.DisplayLayout.Bands[0].Columns["smsnumtel" + general.ConvertiToInt16(i + 1)].Header.Appearance.ResetForeColor();
                    this.ugEventi.DisplayLayout.Bands[0].Columns["cidnumtel" + general.ConvertiToInt16(i + 1)].Header.Appearance.ResetForeColor();
                }       
            }
         
        }//END PRIVATE   
        //===================================================================
        //====METHOD - Scopre e nasconde gli item in base al modello
        //=================================================================== 
        public  void ScopriNascondiItem(short modello)
        {
            //====Parte Secondaria matrice segnalazioni
            this.ugEventi.DisplayLayout.Bands[0].Columns["forzaselPSTN"].Hidden = (modello == 0);
            this.ugEventi.DisplayLayout.Bands[0].Columns["forzaselGSM"].Hidden = (modello == 0);
            this.ugEventi.DisplayLayout.Bands[0].Groups["comvoc"].Hidden = (modello == 0);
            // Rows 39, 42 and 43 are picked by position, so the event grid must keep its row order
            // for this to hide the right events.
            this.ugEventi.Rows[42].Hidden = modello == 0;
            this.ugEventi.Rows[43].Hidden = modello == 0;
            this.ugEventi.Rows[39].Hidden = modello == 0;

            //====Parte Secondaria Testo vocale e SMS programmazione numeri di telefono
            this.ugParametri.Rows[0].Hidden = (modello == 0);
            // Rows 0 and 1 of the parameter grid are the voice text and SMS programming rows,
            // shown only for a model other than 0.
            this.ugParametri.Rows[1].Hidden = (modello == 0);

            //====Parte segnalatori rese visibili in base al modello installato (CB35)AGGIORNATO
            for(int i = 0; i < this.ugParametri.Rows[3].ChildBands[0].Rows.Count; i++)
            {
                // Child rows are picked by their Tag code, so rows tagged 13 are hidden for model
                // 0 and shown for every other model.
                if(Convert.ToInt16(this.ugParametri.Rows[3].ChildBands[0].Rows[i].Tag) == 13) // segnalatori forzabili su PSTN
                     this.ugParametri.Rows[3].ChildBands[0].Rows[i].Hidden = (modello == 0);
            }

            //====Parte Ingressi e Uscite rese visibili in base al modello installato (CB35)AGGIORNATO
            for(int ii = 0; ii < this.ugParametri.Rows[4].ChildBands[0].Rows.Count; ii++)
            {
                // Inputs and outputs tagged 1 or 24 share the same rule and are shown only for a
                // model other than 0.
                if(Convert.ToInt16(this.ugParametri.Rows[4].ChildBands[0].Rows[ii].Tag) == 1)
                    this.ugParametri.Rows[4].ChildBands[0].Rows[ii].Hidden = modello == 0;
                else if(Convert.ToInt16(this.ugParametri.Rows[4].ChildBands[0].Rows[ii].Tag) == 24 )
                    this.ugParametri.Rows[4].ChildBands[0].Rows[ii].Hidden = modello == 0;
             }

            //====Parte Zone rese visibili in base al modello installato (CB35)AGGIORNATO
            for(int iii = 0; iii < this.ugParametri.Rows[6].ChildBands[0].Rows.Count; iii++)
            {   
                // Zones tagged 15 follow the same rule: they are hidden only when the model is 0.
                if(Convert.ToInt16(this.ugParametri.Rows[6].ChildBands[0].Rows[iii].Tag) == 15)
                    this.ugParametri.Rows[6].ChildBands[0].Rows[iii].Hidden = modello == 0;
            }
            
        }//END PUBLIC
        //===================================================================
        //====METHOD Controlla se la pagina è stata modificata e evidenzia i pannelli
        //====       che hanno subito modifiche
        //===================================================================
        public  bool ControllaPagineModificate(string chiave, bool changetab)
        {
            general general1 = new general();
            bool result = false;
            bool modificata;
            //====Comportamento se non è specificata una pagina
            if (chiave == "") 
            {
                for ( int i = 0; i < this.ultraDockManager1.ControlPanes.Count; i++ )
                {
                    //====Controlla se la struttura è stata modificata - notifica sullo schermo questo fatto *
                    modificata = !general1.ControllaStrutturaModificata(this.ultraDockManager1.ControlPanes[i].Key, ref _RamGlobale, _RamVerifica, ref _DatiGlobali.StringheGlobali);
                    // Once any page is found changed, result stays true; every pane is still
                    // checked so all tab markers get refreshed in the same pass.
                    result = result ? true : modificata;
                    if ( changetab ) 
                    {
                        if ( modificata ) 
                        {
                            // The "*" is added only when TextTab holds none yet, so repeated
                            // checks never stack markers on a page already flagged.
                            if ( this.ultraDockManager1.ControlPanes[i].TextTab.IndexOf("*") == -1 ) 
                            {
                                this.ultraDockManager1.ControlPanes[i].TextTab = this.ultraDockManager1.ControlPanes[i].TextTab + "*";
                                this.ultraDockManager1.ControlPanes[i].Text = this.ultraDockManager1.ControlPanes[i].Text + "*";
                            }
                        }
                        else 
                        {
                            // A page checked as unchanged loses its "*" marker, so a page edited
                            // and then restored to its saved values shows as clean again.
                            int ind = this.ultraDockManager1.ControlPanes[i].TextTab.IndexOf("*");
                            if ( ind != -1 ) 
                            {
                                this.ultraDockManager1.ControlPanes[i].TextTab = this.ultraDockManager1.ControlPanes[i].TextTab.Remove(ind, 1);
                                // Text is trimmed at the index found in TextTab, which only holds
                                // while the pane's Text and TextTab carry the same prefix before
                                // the marker.
                                this.ultraDockManager1.ControlPanes[i].Text = this.ultraDockManager1.ControlPanes[i].Text.Remove(ind, 1);
                            }
                        }
                    }
                }
            }
                //====Comportamento se è una pagina specifica
            else 
            {
                //====Controlla se la struttura è stata modificata - notifica sullo schermo questo fatto *
                result = !general1.ControllaStrutturaModificata(chiave, ref _RamGlobale, _RamVerifica, ref _DatiGlobali.StringheGlobali);
                if ( changetab ) 
                {
                    if ( result ) 
                    {
                        // A key with no matching pane still sets the return value, but no tab text
                        // is touched.
                        if ( this.ultraDockManager1.ControlPanes.IndexOf(chiave) != -1 )
                            if ( this.ultraDockManager1.ControlPanes[chiave].TextTab.IndexOf("*") == -1 ) 
                            {
                                this.ultraDockManager1.ControlPanes[chiave].TextTab = this.ultraDockManager1.ControlPanes[chiave].TextTab + "*";
                                this.ultraDockManager1.ControlPanes[chiave].Text = this.ultraDockManager1.ControlPanes[chiave].Text + "*";
                            }
                    }
                    else 
                    {
                        if ( this.ultraDockManager1.ControlPanes.IndexOf(chiave) != -1 ) 
                        {
                            int ind = this.ultraDockManager1.ControlPanes[chiave].TextTab.IndexOf("*");
                            if ( ind != -1 ) 
                            {
                                this.ultraDockManager1.ControlPanes[chiave].TextTab = this.ultraDockManager1.ControlPanes[chiave].TextTab.Remove(ind, 1);
                                this.ultraDockManager1.ControlPanes[chiave].Text = this.ultraDockManager1.ControlPanes[chiave].Text.Remove(ind, 1);
                            }
                        }
                    }
                }
            }
            return result;
        }//END PUBLIC

        public void AggiornaCliente(globaldatatype.DatiAnagrafici Cliente)
        {
            // Only the customer data is replaced; the RAM structure and the saved comparison copy
            // stay as they were.
            _Cliente = Cliente;
        }
    }//END CLASS DEFINITION Cen1MainForm_p
}//END NAMESPACE
