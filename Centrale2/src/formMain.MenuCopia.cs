/*
 * Sends the installer's expansion-device settings to the panel and drives the tree's copy, paste
 * and undo context menu. The toolbar handler opens a Comm session and checks the firmware
 * revision. It then writes keyboard, proximity and expander settings and descriptions in a fixed
 * chain, where each step runs only after the one before it succeeded. In the tree, a right-click
 * stores the clicked node's key in sKeyPaste, and the copy item stores the selected key in
 * sKeyCopy and clears sKeyPaste. ConfiguraContextMenu then tests both keys against the chiavi
 * entries to pick the items shown, and the Copia methods copy one programming record into another
 * field by field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;


using myLib;
using CrystalDecisions.CrystalReports.Engine;

using WSModem;
using localization;
using stampa;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Microsoft.VisualBasic;


using Ability;

namespace Centrale2
{
	public partial class formMain : Form
	{

		#region toopstrip
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			// Comm is built over the form's global RAM image and data, and _Cliente is passed by
			// ref, so the session may update the client record used for the firmware read.
			Comm InvioRichiesta = new Comm(this._RAM_Globale, this._DatiGlobali, ref this._Cliente, 0, true);
			this.Cursor = Cursors.WaitCursor;
			// Operations are disabled with 1 before any traffic and re-enabled with 0 on both exit
			// paths; the wait cursor is also restored on both paths.
			AbilitaDisabilitaOperazioni(1);

			// Every write below runs only after the firmware revision has been read and only if
			// that read succeeds. On failure the UI is re-enabled and the connection closed;
			// ResetBus is not called on this path.
			if (!InvioRichiesta.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _RAM_Globale.Centrale.CodiceInstallatore,ref _ActiveTab))
			{
                AbilitaDisabilitaOperazioni(0);
				InvioRichiesta.ChiudiConnessione();
				this.Cursor = Cursors.Default;
			}

			else
			{
				// The six writes form a chain: each later write runs only if the one before it
				// returned true, so one failure skips every write after it. The result of the
				// expander-description write is not checked. Every call gets the same 0xffff
				// argument and the shared progress bar.
				if (InvioRichiesta.ScriviConfigurazioneTastiere(ref this._RAM_Globale,0xffff,ref toolStripProgressBar1))
				{
					if (InvioRichiesta.ScriviConfigurazioneProxi(ref this._RAM_Globale,0xffff,ref toolStripProgressBar1))
					{
						if(InvioRichiesta.ScriviConfigurazioneExpander(ref this._RAM_Globale,0xffff,ref toolStripProgressBar1))
						{
							if (InvioRichiesta.ScriviDescrizioniTastiere(ref this._RAM_Globale,0xffff,ref toolStripProgressBar1))
							{
								if (InvioRichiesta.ScriviDescrizioniProxi(ref this._RAM_Globale, 0xffff,ref toolStripProgressBar1))
								{
									InvioRichiesta.ScriviDescrizioniExpander(ref this._RAM_Globale, 0xffff,ref toolStripProgressBar1);
								}
							}
						}
					}
				}
				// Runs after the chain whether or not the writes succeeded, as long as the
				// firmware read passed; the connection is closed only after the bus reset.
				InvioRichiesta.ResetBus();
				AbilitaDisabilitaOperazioni(0);
				InvioRichiesta.ChiudiConnessione();
				this.Cursor = Cursors.Default;
			}
		}


		#endregion

		#region gestione controlli visuali
			#region cambio tab
		/// <summary>
		/// gestisce il cambio tab
		/// </summary>
		private void tabControl1_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
		{

			// While fl_CambioPaginaAbilitato is false, tab changes are cancelled here and tree
			// selection changes are cancelled in the handler below, so both controls stay on the
			// current page.
			if (!fl_CambioPaginaAbilitato) 
				e.Cancel=true;
		}

        private void ultraTree1_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            if (!fl_CambioPaginaAbilitato)
                e.Cancel = true;
        }

		#endregion

	#endregion	
		
		#region Gestione Copia / Incolla / Annulla
		
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Cancelling on every open means contextMenuStrip1 never shows; the tree menu is
			// contextMenuStrip2, which ultraTree1_Click shows directly.
			e.Cancel=true;
		}

		/// <summary>
		/// Rebuilds the menu from scratch on each right-click. It offers copy and paste when the
		/// stored keys are compatible, otherwise copy alone unless the clicked node is an expander,
		/// and then an undo item whose label depends on the clicked node's device type.
		/// </summary>
		private void ConfiguraContextMenu(ref ContextMenuStrip contextMenu)
		{
			contextMenu.Items.Clear();

			#region Menu copia/incolla
			if(IsCompatibile())
			{
				contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _DatiGlobali.StringheGlobali, 102, true),this.pbCopy.Image, new EventHandler(toolStripMenuItem1_Click) );
				contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _DatiGlobali.StringheGlobali, 100, true),this.pbPaste.Image, new EventHandler(toolStripMenuItem2_Click));
			}
			else
			{
				// Nodes whose key holds the expander entry and a '$' get no copy item on this
				// path, but they still get the expander undo entry below.
				if(!(sKeyPaste.Contains(chiavi[16]) & sKeyPaste.Contains("$")) )
				{
					contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _DatiGlobali.StringheGlobali, 102, true),this.pbCopy.Image, new EventHandler(toolStripMenuItem1_Click) );
				}
				
			}
			#endregion


			#region Menu annulla
			// The undo label string is 103 for keyboards, 104 for proxi and 105 for expanders;
			// case 0 adds nothing, so areas, timers, events and the other categories get no undo
			// item.
			switch(IsDevice())
			{
				case 0: break;
				case 1: { contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _DatiGlobali.StringheGlobali, 103, true),this.pbAnnulla.Image, new EventHandler(toolStripMenuItem3_Click));break;}
				case 2: { contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _DatiGlobali.StringheGlobali, 104, true),this.pbAnnulla.Image, new EventHandler(toolStripMenuItem3_Click)); break;} 
				case 3: { contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _DatiGlobali.StringheGlobali, 105, true),this.pbAnnulla.Image, new EventHandler(toolStripMenuItem3_Click)); break;}
				
			}
			#endregion

		}

		/// <summary>
		/// Classifies sKeyPaste: 3 for expander, 1 for keyboard, 2 for proxi, and 0 for any other
		/// or empty key. Expander is tested first, so a key holding chiavi[16], chiavi[14] and a
		/// '$' returns 3, not 1.
		/// </summary>
		private int IsDevice()
		{
			if(sKeyPaste!="") 
			{
					if(sKeyPaste.Contains(chiavi[16]) & sKeyPaste.Contains("$")) 
						return 3;	//expander
					else 
					if(sKeyPaste.Contains(chiavi[14]) & sKeyPaste.Contains("$")) 
						return 1;	//tastiere
					else 
					if(sKeyPaste.Contains(chiavi[15]) & sKeyPaste.Contains("$")) 
						return 2;	//proxi
					else 
						return 0;
			}
			else 
				return 0;


		}

		/// <summary>
		/// True only when a copy source exists, the paste target is a different key, and both keys
		/// fall in the same category, each holding the same chiavi entry and a '$'; auto-activation
		/// keys must also both hold 'dett'. Example: copy one area node, then right-click another
		/// area node, and the result is true; right-click the copied node itself and the result is
		/// false because the keys are equal. There is no expander branch here.
		/// </summary>
		private bool IsCompatibile()
		{
			if(sKeyCopy!=sKeyPaste &  sKeyCopy!="")
				if(sKeyCopy.Contains(chiavi[1])  & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[1])  & sKeyPaste.Contains("$")))//Aree
					return true;
				else
					if(sKeyCopy.Contains(chiavi[2]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[2]) & sKeyPaste.Contains("$")))//modalità inserimento
						return true;
					else
						if(sKeyCopy.Contains(chiavi[4]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[4]) & sKeyPaste.Contains("$")))//timers
							return true;
						else
							if(sKeyCopy.Contains(chiavi[5]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[5]) & sKeyPaste.Contains("$")))//eventi
								return true;
							else
								if(sKeyCopy.Contains(chiavi[6]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[6]) & sKeyPaste.Contains("$"))) //telefoni
									return true;
								else
                                    if (sKeyCopy.Contains(chiavi[7]) & sKeyCopy.Contains("$") & sKeyCopy.Contains("dett") & (sKeyPaste.Contains(chiavi[7]) & sKeyPaste.Contains("$") & sKeyPaste.Contains("dett")))//auto attivazioni
										return true;
                                    else
                                        if (sKeyCopy.Contains(chiavi[8]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[8]) & sKeyPaste.Contains("$")))//icone
                                            return true;
                                        else
											if(sKeyCopy.Contains(chiavi[14]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[14]) & sKeyPaste.Contains("$")))//tastiere
												return true;
											else
												if(sKeyCopy.Contains(chiavi[15]) & sKeyCopy.Contains("$") & (sKeyPaste.Contains(chiavi[15]) & sKeyPaste.Contains("$")))//proxi
													return true;
												else
													return false;
			else
				return false;

		}

		/// <summary>
		/// Decides whether a tree node gets a context menu at all. It accepts the same categories
		/// as IsCompatibile plus expanders, each needing a '$' in the key, and auto-activation keys
		/// also need 'dett'.
		/// </summary>
		private bool IsCutPaste(string Key)
		{
			if(Key.Contains(chiavi[1]) &  Key.Contains("$"))//Aree
				return true;
			else
				if(Key.Contains(chiavi[2]) &  Key.Contains("$"))//modalità inserimento
					return true;
				else
					if(Key.Contains(chiavi[4]) &  Key.Contains("$"))//timers
						return true;
					else
						if(Key.Contains(chiavi[5]) &  Key.Contains("$"))//eventi
							return true;
						else
							if(Key.Contains(chiavi[6]) &  Key.Contains("$")) //telefoni
								return true;
							else
                                if (Key.Contains(chiavi[7]) & Key.Contains("$") & Key.Contains("dett"))//auto attivazioni
									return true;
                                else
                                    if (Key.Contains(chiavi[8]) & Key.Contains("$"))//icone
                                        return true;
                                    else
										if(Key.Contains(chiavi[14]) & Key.Contains("$"))//tastiere
											return true;
										else
											if(Key.Contains(chiavi[15]) &  Key.Contains("$"))//proxi
												return true;
											else
                                                if (Key.Contains(chiavi[16]) & Key.Contains("$"))//expander
                                                    return true;
                                                else
                                                    return false;

		}

		/// <summary>
		/// The EventArgs is cast to MouseEventArgs. Only the first selected node is checked, and
		/// only a right-click on a qualifying node records it as the paste target and opens
		/// contextMenuStrip2 at the click point in tree coordinates.
		/// </summary>
		private void ultraTree1_Click(object sender, EventArgs e)
		{
			MouseEventArgs em=((MouseEventArgs)e);
			Point P=new Point();
			if(ultraTree1.SelectedNodes.Count>0)
			{
				if(this.IsCutPaste(ultraTree1.SelectedNodes[0].Key))
				{
					if(em.Button==MouseButtons.Right)
					{
							P.X=em.X;
							P.Y=em.Y;
							// sKeyPaste must be set before ConfiguraContextMenu runs, because
							// IsCompatibile and IsDevice read it to choose the menu items.
							sKeyPaste=ultraTree1.SelectedNodes[0].Key;
							ConfiguraContextMenu(ref this.contextMenuStrip2);
							contextMenuStrip2.Show(this.ultraTree1, P);
					}
				}
			}
		}

		/// <summary>
		/// Copy handler: records the selected node as the source and clears the target, so paste is
		/// offered only after a later right-click on a different node of the same category.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			sKeyCopy=ultraTree1.SelectedNodes[0].Key;
			sKeyPaste="";
		}

		/// <summary>
		/// Copies only the five timing values and the four option flags listed here.
		/// </summary>
		private void CopiaArea(general.T_prg_aree AreaSorg, ref general.T_prg_aree AreaDest)
		{
			AreaDest.tempo_uscita=AreaSorg.tempo_uscita;
			AreaDest.tempo_ingresso=AreaSorg.tempo_ingresso;
			AreaDest.tempo_preavviso=AreaSorg.tempo_preavviso;
			AreaDest.tempo_and=AreaSorg.tempo_and;
			AreaDest.tempo_ronda=AreaSorg.tempo_ronda;
			AreaDest.opzioni.timer=AreaSorg.opzioni.timer;
			AreaDest.opzioni.non_usato=AreaSorg.opzioni.non_usato;
			AreaDest.opzioni.autoreset=AreaSorg.opzioni.autoreset;
			AreaDest.opzioni.self_arm=AreaSorg.opzioni.self_arm;
		}

		private void CopiaModIns(general.t_prg_mod_ins ModInsSorg, ref general.t_prg_mod_ins ModInsDest)
		{
			ModInsDest.icona=ModInsSorg.icona;
			// Loops over the source's modo length and writes into the destination's existing
			// array, so the destination array must be at least as long as the source's or indexing
			// throws.
			for(int i=0;i<ModInsSorg.modo.Length;i++)
				ModInsDest.modo[i]=ModInsSorg.modo[i];
				
		}

		private void CopiaCodici(general.t_prg_codici CodiciSorg, ref general.t_prg_codici CodiciDest)
		{
			CodiciDest.aree=CodiciSorg.aree;
			CodiciDest.menu_abilitati=CodiciSorg.menu_abilitati;
			// The key arrays are walked by the destination's length and out_enable by the source's
			// length; in each case the other array must be at least as long or indexing throws.
			for(int i=0;i<CodiciDest.tasti_funzione.Length;i++)
			{
				CodiciDest.tasti_funzione[i].parametro=CodiciSorg.tasti_funzione[i].parametro;
				CodiciDest.tasti_funzione[i].tipo=CodiciSorg.tasti_funzione[i].tipo;
			}
			for(int i=0;i<CodiciDest.tasti_generici.Length;i++)
			{
				CodiciDest.tasti_generici[i].parametro=CodiciSorg.tasti_generici[i].parametro;
				CodiciDest.tasti_generici[i].tipo=CodiciSorg.tasti_generici[i].tipo;
			}
			CodiciDest.opzioni.byte_opzioni=CodiciSorg.opzioni.byte_opzioni;
			CodiciDest.timer=CodiciSorg.timer;
			for(int i=0;i<CodiciSorg.out_enable.Length;i++)
				CodiciDest.out_enable[i]=CodiciSorg.out_enable[i];

		}

		/// <summary>
		/// Copies the areas, the key macro as parameter and type, the option byte, the timer and
		/// the enabled flag.
		/// </summary>
		private void CopiaChiavi(general.t_prg_chiavi ChiaveSorg, ref general.t_prg_chiavi ChiaveDest)
		{
			ChiaveDest.aree=ChiaveSorg.aree;
			ChiaveDest.macro_chiave.parametro=ChiaveSorg.macro_chiave.parametro;
			ChiaveDest.macro_chiave.tipo=ChiaveSorg.macro_chiave.tipo;
			ChiaveDest.opzioni.byte_opzioni=ChiaveSorg.opzioni.byte_opzioni;
			ChiaveDest.timer=ChiaveSorg.timer;
			ChiaveDest.abilitato=ChiaveSorg.abilitato;
		}

		private void CopiaTimer(general.t_prg_timers TimerSorg, ref general.t_prg_timers TimerDest)
		{
			// Both loops run over the destination's lengths. They copy each weekday's on/off hour
			// and minute, and each exception's start/stop month and day with its own on/off times,
			// so the source arrays must be at least as long.
			for(int i=0;i<TimerDest.week_days.Length;i++)
			{
				TimerDest.week_days[i].h_on=TimerSorg.week_days[i].h_on;
				TimerDest.week_days[i].min_on=TimerSorg.week_days[i].min_on;
				TimerDest.week_days[i].h_off=TimerSorg.week_days[i].h_off;
				TimerDest.week_days[i].min_off=TimerSorg.week_days[i].min_off;
			}
			for(int i=0;i<TimerDest.exceptions.Length;i++)
			{
				TimerDest.exceptions[i].mese_start=TimerSorg.exceptions[i].mese_start;
				TimerDest.exceptions[i].giorno_start=TimerSorg.exceptions[i].giorno_start;
				TimerDest.exceptions[i].mese_stop=TimerSorg.exceptions[i].mese_stop;
				TimerDest.exceptions[i].giorno_stop=TimerSorg.exceptions[i].giorno_stop;
				TimerDest.exceptions[i].giorno.h_on=TimerSorg.exceptions[i].giorno.h_on;
				TimerDest.exceptions[i].giorno.min_on=TimerSorg.exceptions[i].giorno.min_on;
				TimerDest.exceptions[i].giorno.h_off=TimerSorg.exceptions[i].giorno.h_off;
				TimerDest.exceptions[i].giorno.min_off=TimerSorg.exceptions[i].giorno.min_off;
			}
		
		}

		/// <summary>
		/// Copies the ten event settings one at a time as plain assignments.
		/// </summary>
		private void CopiaEvento(general.t_evento EventoSorg, ref general.t_evento EventoDest)
		{
			EventoDest.numtelOn_classCode=EventoSorg.numtelOn_classCode;
			EventoDest.numtelOff_loggable=EventoSorg.numtelOff_loggable;
			EventoDest.mess_att_rip_auto=EventoSorg.mess_att_rip_auto;
			EventoDest.messaggio_tipo=EventoSorg.messaggio_tipo;
			EventoDest.messaggio_a=EventoSorg.messaggio_a;
			EventoDest.messaggio_b=EventoSorg.messaggio_b;
			EventoDest.uscita_on=EventoSorg.uscita_on;
			EventoDest.uscita_off=EventoSorg.uscita_off;
			EventoDest.event_code_att=EventoSorg.event_code_att;
			EventoDest.event_code_rip=EventoSorg.event_code_rip;
		}

		/// <summary>
		/// Copies the number and the data block, including each listed option flag, field by field.
		/// </summary>
		private void CopiaTelefono(general.t_numtel TelefonoSorg, ref general.t_numtel TelefonoDest)
		{
			TelefonoDest.numero=TelefonoSorg.numero;
			TelefonoDest.data.tipo=TelefonoSorg.data.tipo;
			TelefonoDest.data.listen_time=TelefonoSorg.data.listen_time;
			TelefonoDest.data.codice_cliente=TelefonoSorg.data.codice_cliente;
            TelefonoDest.data.opzioni.ascolto = TelefonoSorg.data.opzioni.ascolto;
			TelefonoDest.data.opzioni.listening=TelefonoSorg.data.opzioni.listening;
			TelefonoDest.data.opzioni.free2=TelefonoSorg.data.opzioni.free2;
			TelefonoDest.data.opzioni.free3=TelefonoSorg.data.opzioni.free3;
			TelefonoDest.data.opzioni.free4=TelefonoSorg.data.opzioni.free4;
			TelefonoDest.data.opzioni.free5=TelefonoSorg.data.opzioni.free5;
			TelefonoDest.data.opzioni.free6=TelefonoSorg.data.opzioni.free6;
			
		}

				
		/// <summary>
		/// Copies each function key with its parameter, type and options, walking the destination's
		/// array length, then the areas and flags.
		/// </summary>
		private void CopiaTastiera(general.t_prg_tastiere TastieraSorg,ref general.t_prg_tastiere TastieraDest)
		{
			TastieraDest.aree=TastieraSorg.aree;
			for(int i=0;i<TastieraDest.tasti_funzione.Length;i++)
			{
				TastieraDest.tasti_funzione[i].parametro=TastieraSorg.tasti_funzione[i].parametro;
				TastieraDest.tasti_funzione[i].tipo=TastieraSorg.tasti_funzione[i].tipo;
				TastieraDest.tasti_funzione[i].opzioni.opzioni=TastieraSorg.tasti_funzione[i].opzioni.opzioni;
			}
			TastieraDest.flags=TastieraSorg.flags;
		}

		/// <summary>
		/// Copies the areas and the four coloured insertion-mode entries (red, yellow, green and
		/// blue), each as parameter and type.
		/// </summary>
		private void CopiaProxi(general.t_prg_proxi ProxiSorg, ref general.t_prg_proxi ProxiDest)
		{

			ProxiDest.aree=ProxiSorg.aree;
			ProxiDest.mod_ins_rosso.parametro=ProxiSorg.mod_ins_rosso.parametro;
			ProxiDest.mod_ins_rosso.tipo=ProxiSorg.mod_ins_rosso.tipo;
			ProxiDest.mod_ins_giallo.parametro=ProxiSorg.mod_ins_giallo.parametro;
			ProxiDest.mod_ins_giallo.tipo=ProxiSorg.mod_ins_giallo.tipo;
			ProxiDest.mod_ins_verde.parametro=ProxiSorg.mod_ins_verde.parametro;
			ProxiDest.mod_ins_verde.tipo=ProxiSorg.mod_ins_verde.tipo;
			ProxiDest.mod_ins_blu.parametro=ProxiSorg.mod_ins_blu.parametro;
			ProxiDest.mod_ins_blu.tipo=ProxiSorg.mod_ins_blu.tipo;

		}

        /// <summary>
        /// Copies the icon bytes one by one into the destination's existing dati array, bounded by
        /// the destination's length.
        /// </summary>
        private void CopiaIcona(general.t_icona IconaSorg, ref general.t_icona IconaDest)
        {
            for (int k = 0; k < IconaDest.DatiIco.dati.Length; k++)
                IconaDest.DatiIco.dati[k] = IconaSorg.DatiIco.dati[k];
        }

		#endregion

    }

}
