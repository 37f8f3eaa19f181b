/*
 * Builds and shows a Crystal Reports printout for one section, chosen by the form's _RPT_TYPE
 * value, when the form loads. Two DataSets are created and filled: ds_logo always with type 0 for
 * the logo subreport, and ds with the schema and rows for the chosen type. Each case of the switch
 * loads its own .rpt file from _DatiGlobali.path_rpt, binds ds_logo to the "Centrale2_Logo"
 * subreport and ds to the main report, then sets the report's text parameters. Those texts come
 * from StringheFunct.CercaStringa lookups in _DatiGlobali.StringheGlobali or from descriptions
 * held in _Tag_Ram.Descrizioni. After the switch, the report goes to the CRViewer control only
 * when the first table of ds has rows; otherwise a message is shown and the form closes.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using myLib;
using System.Data;

namespace Centrale2
{
	public partial class Living_Stampe : System.Windows.Forms.Form
	{				
		/// <summary>
		/// Runs once when the form loads, and does all of the work. Its result is either a report
		/// shown in CRViewer or a message box followed by closing the form. It reads the fields
		/// _RPT_TYPE, _dettaglio, _DatiGlobali and _Tag_Ram, which must already be set when the
		/// form is shown.
		/// </summary>
		private void Living_Stampe_Load(object sender, System.EventArgs e)
		{
			// ds_logo feeds only the logo subreport. ds feeds the main report and is also the
			// dataset tested at the end to decide whether anything is shown.
			DataSet ds_logo, ds;
			// A single ReportDocument is created before the switch. Only the matching case loads a
			// file into it, so for a type code with no loading case it stays empty.
			ReportDocument	rpt = new ReportDocument();

			// CaricaLingua is called before any dataset or report work, so it has finished before
			// the lookups below run.
			CaricaLingua();

			// Both DataSets start empty. CreaDataset and the Riempi methods receive them by ref,
			// so each of those methods can fill the instance or replace it.
			ds_logo = new DataSet();
			ds = new DataSet();

			// CREA DATASET ***********************
			CreaDataset(ref ds_logo, 0);
			// The same type code that selects the switch case also selects the schema given to ds.
			// The logo dataset always uses code 0, whatever report is printed.
			CreaDataset(ref ds, _RPT_TYPE);

			// DATASET LOGO
			RiempiDatasetlogo(ref ds_logo);

			// Each numbered case follows the same required order: fill ds, load the .rpt file,
			// bind the subreport and main data sources, then set parameters. The report must be
			// loaded before Subreports and SetParameterValue are used, because until then the
			// ReportDocument has no subreports or parameter fields. Codes that match no case fall
			// straight through to the final row check.
			switch (_RPT_TYPE)
			{
				// Code 100 prints the keyboard list. Its parameters Par0 to Par15 are column and
				// heading texts, and ParS0 is set on the logo subreport.
				case 100: // tastiere
					// ds is filled before it is bound. SetDataSource is called only after this, so
					// the report receives the filled tables.
					RiempiDatasetTastiere(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Tastiere.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9371, _DatiGlobali.StringheGlobali, 0, true));
					// Several parameters share one lookup number and differ only in the third
					// argument. For example, Par1 and Par2 both use 9337, with sub-indexes 111 and
					// 112.
					rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 111, true));	
					rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 112, true));	
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 104, true));
					rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9389, _DatiGlobali.StringheGlobali, 0, true));	
					rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 107, true));	
					// Par6 to Par10 take the first five area descriptions directly, with no string
					// lookup. _Tag_Ram.Descrizioni.aree must therefore hold at least five entries,
					// or indexing aree[4] throws.
					rpt.SetParameterValue("Par6", _Tag_Ram.Descrizioni.aree[0].descrizione);
					rpt.SetParameterValue("Par7", _Tag_Ram.Descrizioni.aree[1].descrizione);
					rpt.SetParameterValue("Par8", _Tag_Ram.Descrizioni.aree[2].descrizione);
					rpt.SetParameterValue("Par9", _Tag_Ram.Descrizioni.aree[3].descrizione);
					rpt.SetParameterValue("Par10", _Tag_Ram.Descrizioni.aree[4].descrizione);
                    rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101, true));
                    rpt.SetParameterValue("Par12", StringheFunct.CercaStringa(9180, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par13", StringheFunct.CercaStringa(9181, _DatiGlobali.StringheGlobali, 0, true));	
					rpt.SetParameterValue("Par14", StringheFunct.CercaStringa(9045, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par15", StringheFunct.CercaStringa(9401, _DatiGlobali.StringheGlobali, 0, true));
					// This three-argument overload of SetParameterValue sets ParS0 inside the
					// named subreport, not in the main report. The 9202 sub-index differs by
					// report: 100 for partitions, 101 here, then 102, 103, 104, 105, 106, 107,
					// 108, 109, 110, 111 and 112 for the following reports.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 101, true), "Centrale2_Logo");					

				  // Leaving the case moves straight to the shared row check after the switch.
				  break;

				// Code 101 prints the proximity report. It has the same structure as the keyboard
				// case but its own .rpt file and parameter set.
				case 101: // Proxi
					// Only this method's output is bound as main data for this report. The row
					// check later looks at ds.Tables[0] as it stands after this call.
					RiempiDatasetProxi(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Proxi.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9372, _DatiGlobali.StringheGlobali, 0, true));
					// Par1 uses group 9337 with sub-index 118, from the same string group used by
					// the keyboard and telephone reports.
					rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 118, true));	
					// Par2 to Par6 take area descriptions 0 to 4, so five areas must exist here as
					// well.
					rpt.SetParameterValue("Par2", _Tag_Ram.Descrizioni.aree[0].descrizione);
					rpt.SetParameterValue("Par3", _Tag_Ram.Descrizioni.aree[1].descrizione);
					rpt.SetParameterValue("Par4", _Tag_Ram.Descrizioni.aree[2].descrizione);
					rpt.SetParameterValue("Par5", _Tag_Ram.Descrizioni.aree[3].descrizione);
					rpt.SetParameterValue("Par6", _Tag_Ram.Descrizioni.aree[4].descrizione);
                    // Par7 to Par10 use four distinct lookup numbers: 9173, 9176, 9175 and 9174.
                    // The parameter order does not follow the numeric order.
                    rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9173, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9176, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9175, _DatiGlobali.StringheGlobali, 0, true));	
					rpt.SetParameterValue("Par10", StringheFunct.CercaStringa(9174, _DatiGlobali.StringheGlobali, 0, true));
                    // Par11 uses 9001 with sub-index 101. The keyboard report uses this same
                    // lookup for its Par11.
                    rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101, true));
                    // Par12 is given an empty string rather than a lookup, so the parameter still
                    // gets a value.
                    rpt.SetParameterValue("Par12", "");
                    // Par13 and Par14 reuse lookups 9180 and 9181, the same texts the keyboard
                    // report passes as Par12 and Par13.
                    rpt.SetParameterValue("Par13", StringheFunct.CercaStringa(9180, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par14", StringheFunct.CercaStringa(9181, _DatiGlobali.StringheGlobali, 0, true));
                    // The logo subreport's ParS0 uses 9202 sub-index 102 for this report.
                    rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 102, true), "Centrale2_Logo");					

				// Moves on to the final check of ds.
				break;

				// Code 102, expansions. This is the only case that sets no main-report parameters,
				// only the subreport's ParS0.
				case 102: // Espansioni

					// Fills ds for the expansion report. Its first table decides later whether the
					// viewer is shown.
					RiempiDatasetEspansioni(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Espansioni.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 103, true), "Centrale2_Logo");					

					// Nothing else is set for expansions before the row check.
					break;

				// Code 103, the control unit report, which has twenty main parameters, Par0 to
				// Par19.
				case 103:// Centrale

					// Fills ds for the control unit report. It runs before the .rpt file is
					// loaded, as in every case.
					RiempiDatasetCentrale(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Centrale.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 101, true));
                    // Par1 receives the same lookup, 9340 sub-index 101, as Par0.
                    rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 101, true));
					// Par2 and Par12 continue group 9340 with sub-indexes 102 and 103.
					rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 102, true));
					// Par3 is a single-string lookup, because a sub-index of 0 is used here.
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9346, _DatiGlobali.StringheGlobali, 0, true));
                    // Par4 to Par6 take sub-indexes 107, 113 and 115 of group 9337.
                    rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 107, true));
                    rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 113, true));
					rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 115, true));
                    // Par7 to Par11 come from group 9347 in the sub-index order 104, 100, 101,
                    // 102, 103. Par7 therefore gets the last string of that run.
                    rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 104, true));
                    rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 100, true));
					rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 101, true));
                    rpt.SetParameterValue("Par10", StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 102, true));
					rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 103, true));					
					rpt.SetParameterValue("Par12", StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 103, true));
					// Par13 is passed an empty string.
					rpt.SetParameterValue("Par13", "");
					// Par14 to Par17 are plain lookups with sub-index 0.
					rpt.SetParameterValue("Par14", StringheFunct.CercaStringa(9341, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par15", StringheFunct.CercaStringa(9363, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par16", StringheFunct.CercaStringa(9455, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par17", StringheFunct.CercaStringa(9464, _DatiGlobali.StringheGlobali, 0, true));
					// Par18 and Par19 are a pair from group 9470, with sub-indexes 100 and 101.
					rpt.SetParameterValue("Par18", StringheFunct.CercaStringa(9470, _DatiGlobali.StringheGlobali, 100, true));
					rpt.SetParameterValue("Par19", StringheFunct.CercaStringa(9470, _DatiGlobali.StringheGlobali, 101, true));
					// The subreport's ParS0 uses 9202 sub-index 104 here.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 104, true), "Centrale2_Logo");					

					// Done with the control unit report.
					break;

				// Code 1, partitions, which has ten headings, Par0 to Par9.
				case 1: // Partizioni

					// Fills ds with partition data before the report is bound.
					RiempiDatasetPartizioni(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Partizioni.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
					// Par1 to Par5 step through consecutive lookup numbers 9006 to 9010, one per
					// parameter.
					rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9006, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9007, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9008, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9009, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9010, _DatiGlobali.StringheGlobali, 0, true));
					// Par6 jumps back to 9003, and Par7 and Par8 continue at 9011 and 9012.
					rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9003, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9011, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9012, _DatiGlobali.StringheGlobali, 0, true));
					// Par9 uses 9467, outside the 9003 to 9012 range used by the rest of this
					// case.
					rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9467, _DatiGlobali.StringheGlobali, 0, true));  					
					// The subreport's ParS0 uses 9202 sub-index 100, the lowest of the sub-indexes
					// used for ParS0.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 100, true), "Centrale2_Logo");					

					// Leaves the partition case.
					break;

				// Code 2, the inserter module report.
				case 2: // Modulo Inseritore

					// Fills ds for the inserter module report.
					RiempiDatasetModIns(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_ModIns.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
                    // Par1 to Par5 are the five area descriptions, aree[0] to aree[4].
                    rpt.SetParameterValue("Par1", _Tag_Ram.Descrizioni.aree[0].descrizione);
					rpt.SetParameterValue("Par2", _Tag_Ram.Descrizioni.aree[1].descrizione);
					rpt.SetParameterValue("Par3", _Tag_Ram.Descrizioni.aree[2].descrizione);
					rpt.SetParameterValue("Par4", _Tag_Ram.Descrizioni.aree[3].descrizione);
					rpt.SetParameterValue("Par5", _Tag_Ram.Descrizioni.aree[4].descrizione);
                    // Par6 uses 9471, and no other case uses this number.
                    rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9471, _DatiGlobali.StringheGlobali, 0, true));					
					// Unlike every other case, this subreport title uses lookup 9205 with
					// sub-index 0 instead of a 9202 sub-index.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9205, _DatiGlobali.StringheGlobali, 0, true), "Centrale2_Logo");					

					// Leaves the inserter case.
					break;

				// Code 9, loggers.
				case 9: // Loggers

					// Fills ds for the logger report.
					RiempiDatasetLogger(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Logger.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9189, _DatiGlobali.StringheGlobali, 0, true));
					// Par1 to Par5 use consecutive numbers 9191 to 9195, and Par0 uses 9189,
					// skipping 9190.
					rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9191, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9192, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9193, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9194, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9195, _DatiGlobali.StringheGlobali, 0, true));
					// Par6 uses 9375.
					rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9375, _DatiGlobali.StringheGlobali, 0, true));
					// The subreport's ParS0 uses 9202 sub-index 105.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 105, true), "Centrale2_Logo");					

					// Leaves the logger case.
					break;

				// Code 6, timers.
				case 6: // Timers

					// Fills ds for the timer report.
					RiempiDatasetTimers(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Timers.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
                    // Par1 to Par6 step through 9015 to 9020, and Par7 uses 9014.
                    rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9015, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9016, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9017, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9018, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9019, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9020, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9014, _DatiGlobali.StringheGlobali, 0, true));
                    // Par8 to Par12 repeat one lookup, 9025, with a space and a number appended.
                    // Par8 gets the text followed by " 1" and Par12 gets it followed by " 5".
                    rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0, true) + " 1");
                    rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0, true) + " 2");
                    rpt.SetParameterValue("Par10", StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0, true) + " 3");
                    rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0, true) + " 4");
                    rpt.SetParameterValue("Par12", StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0, true) + " 5");					
					// The subreport's ParS0 uses 9202 sub-index 106.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 106, true), "Centrale2_Logo");					

					// Leaves the timer case.
					break;

				// Code 8, telephones, which sets Par0 to Par22.
				case 8: // Telefoni

					// Fills ds for the telephone report.
					RiempiDatasetTelefoni(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Telefoni.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9368, _DatiGlobali.StringheGlobali, 0, true));
					// Group 9337 supplies many of these parameters. Its sub-indexes 100 to 109,
					// 114, 116 and 117 are spread across Par1 to Par4, Par8 to Par13, Par17 and
					// Par18, not in numeric order.
					rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 100, true));	
					rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 101, true));	
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 103, true));
					rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 104, true));	
					// Par5 to Par7 take single lookups 9032, 9392 and 9369.
					rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9032, _DatiGlobali.StringheGlobali, 0, true));	
					rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9392, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9369, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 105, true));
					rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 106, true));
					rpt.SetParameterValue("Par10", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 102, true));				
					rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 116, true));
					rpt.SetParameterValue("Par12", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 117, true));
					rpt.SetParameterValue("Par13", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 114, true));
					// Par14 and Par15 use 9034 and then 9033, in descending order.
					rpt.SetParameterValue("Par14", StringheFunct.CercaStringa(9034, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par15", StringheFunct.CercaStringa(9033, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par16", StringheFunct.CercaStringa(9370, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par17", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 108, true));
					rpt.SetParameterValue("Par18", StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 109, true));
					// Par19 to Par22 take single lookups. 9005 also appears as Par0 in several
					// other reports.
					rpt.SetParameterValue("Par19", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));	
					rpt.SetParameterValue("Par20", StringheFunct.CercaStringa(9004, _DatiGlobali.StringheGlobali, 0, true));	
					rpt.SetParameterValue("Par21", StringheFunct.CercaStringa(9027, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par22", StringheFunct.CercaStringa(9031, _DatiGlobali.StringheGlobali, 0, true));
					
					// The subreport's ParS0 uses 9202 sub-index 107.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 107, true), "Centrale2_Logo");					

					// Leaves the telephone case.
					break;

				// Code 12, outputs.
				case 12: // Uscite

					// Fills ds for the output report.
					RiempiDatasetUscite(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Uscite.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9086, _DatiGlobali.StringheGlobali, 0, true));
                    // Par1 uses 9313 and Par2 uses 9325 with sub-index 102.
                    rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9313, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9325, _DatiGlobali.StringheGlobali, 102, true));
                    // Par3 to Par7 take group 9312 with sub-indexes 100 to 103 and then 106.
                    // Sub-indexes 104 and 105 are not used.
                    rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9312, _DatiGlobali.StringheGlobali, 100, true));
                    rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9312, _DatiGlobali.StringheGlobali, 101, true));
                    rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9312, _DatiGlobali.StringheGlobali, 102, true));
                    rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9312, _DatiGlobali.StringheGlobali, 103, true));
                    rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9312, _DatiGlobali.StringheGlobali, 106, true));
					// The subreport's ParS0 uses 9202 sub-index 108.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 108, true), "Centrale2_Logo");	

					// Leaves the output case.
					break;

				// Code 11, zones, the largest case, with Par0 to Par27.
				case 11: // Zone

					// Fills ds for the zone report.
					RiempiDatasetZone(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Zone.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", "");
                    // Par0 and Par1 are both set to empty strings.
                    rpt.SetParameterValue("Par1", "");
                    // Par2 uses 9086, the same text used as Par0 of the output report.
                    rpt.SetParameterValue("Par2", StringheFunct.CercaStringa(9086, _DatiGlobali.StringheGlobali, 0, true));
					// Par3 and Par6 come from group 9303, with sub-indexes 111 and 101.
					rpt.SetParameterValue("Par3", StringheFunct.CercaStringa(9303, _DatiGlobali.StringheGlobali, 111, true));
					rpt.SetParameterValue("Par4", StringheFunct.CercaStringa(9072, _DatiGlobali.StringheGlobali, 0, true));
                    // Par4 and Par5 are single lookups, 9072 and then 9066.
                    rpt.SetParameterValue("Par5", StringheFunct.CercaStringa(9066, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par6", StringheFunct.CercaStringa(9303, _DatiGlobali.StringheGlobali, 101, true));
                    // Par7 and Par8 use group 9334 with sub-indexes 100 and 101.
                    rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 100, true));
                    rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 101, true));
                    // Par9 joins two lookups with no separator: the text for 9334 sub-index 102 is
                    // followed directly by the text for 9335.
                    rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 102, true) + StringheFunct.CercaStringa(9335, _DatiGlobali.StringheGlobali, 0, true));
                    // Par10 to Par14 are the five area descriptions.
                    rpt.SetParameterValue("Par10", _Tag_Ram.Descrizioni.aree[0].descrizione);
                    rpt.SetParameterValue("Par11", _Tag_Ram.Descrizioni.aree[1].descrizione);
                    rpt.SetParameterValue("Par12", _Tag_Ram.Descrizioni.aree[2].descrizione);
                    rpt.SetParameterValue("Par13", _Tag_Ram.Descrizioni.aree[3].descrizione);
                    rpt.SetParameterValue("Par14", _Tag_Ram.Descrizioni.aree[4].descrizione);
                    // Par15 to Par19 take group 9065 with sub-indexes 100 to 104, one per
                    // parameter.
                    rpt.SetParameterValue("Par15", StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 100, true));
                    rpt.SetParameterValue("Par16", StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 101, true));
                    rpt.SetParameterValue("Par17", StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 102, true));
                    rpt.SetParameterValue("Par18", StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 103, true));
					rpt.SetParameterValue("Par19", StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 104, true));
					// Par20 to Par23 are single lookups. 9429 is also used as Par23 of the key
					// report.
					rpt.SetParameterValue("Par20", StringheFunct.CercaStringa(9429, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par21", StringheFunct.CercaStringa(9055, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par22", StringheFunct.CercaStringa(9068, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par23", StringheFunct.CercaStringa(9427, _DatiGlobali.StringheGlobali, 0, true));
					// Par24 to Par27 take group 9426 with sub-indexes 100 to 103.
					rpt.SetParameterValue("Par24", StringheFunct.CercaStringa(9426, _DatiGlobali.StringheGlobali, 100, true));
					rpt.SetParameterValue("Par25", StringheFunct.CercaStringa(9426, _DatiGlobali.StringheGlobali, 101, true));
					rpt.SetParameterValue("Par26", StringheFunct.CercaStringa(9426, _DatiGlobali.StringheGlobali, 102, true));
					rpt.SetParameterValue("Par27", StringheFunct.CercaStringa(9426, _DatiGlobali.StringheGlobali, 103, true));
					// The subreport's ParS0 uses 9202 sub-index 109.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 109, true), "Centrale2_Logo");					

					// Leaves the zone case.
					break;
				
				// Code 4, codes.
				case 4: // Codici

					// Fills ds for the code report.
					RiempiDatasetCodici(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Codici.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9189, _DatiGlobali.StringheGlobali, 0, true)); 
                    // Par1 uses 9005, and Par2 to Par6 are the five area descriptions.
                    rpt.SetParameterValue("Par1", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par2", _Tag_Ram.Descrizioni.aree[0].descrizione);
                    rpt.SetParameterValue("Par3", _Tag_Ram.Descrizioni.aree[1].descrizione);
					rpt.SetParameterValue("Par4", _Tag_Ram.Descrizioni.aree[2].descrizione);
                    rpt.SetParameterValue("Par5", _Tag_Ram.Descrizioni.aree[3].descrizione);
					rpt.SetParameterValue("Par6", _Tag_Ram.Descrizioni.aree[4].descrizione);
                    // Par7 to Par9 are single lookups 9047, 9048 and 9043.
                    rpt.SetParameterValue("Par7", StringheFunct.CercaStringa(9047, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par8", StringheFunct.CercaStringa(9048, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par9", StringheFunct.CercaStringa(9043, _DatiGlobali.StringheGlobali, 0, true));
                    // Par10 uses 9001 with sub-index 106.
                    rpt.SetParameterValue("Par10", StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 106, true));
                    // Par11 to Par20 take group 9058 with sub-indexes 100, 101 and then 103 to
                    // 110. Sub-index 102 is skipped, so Par13 gets sub-index 103.
                    rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 100, true));
					rpt.SetParameterValue("Par12", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 101, true));
					rpt.SetParameterValue("Par13", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 103, true));
					rpt.SetParameterValue("Par14", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 104, true));
					rpt.SetParameterValue("Par15", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 105, true));
					rpt.SetParameterValue("Par16", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 106, true));
					rpt.SetParameterValue("Par17", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 107, true));
					rpt.SetParameterValue("Par18", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 108, true));
					rpt.SetParameterValue("Par19", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 109, true));
					rpt.SetParameterValue("Par20", StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 110, true));

					// The subreport's ParS0 uses 9202 sub-index 110.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 110, true), "Centrale2_Logo");					

					// Leaves the code report case.
					break;
				
				// Code 5, keys.
				case 5: // Chiavi

					// Fills ds for the key report.
					RiempiDatasetChiavi(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Chiavi.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
                    rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
                    // Par1 to Par5 take the five area descriptions.
                    rpt.SetParameterValue("Par1", _Tag_Ram.Descrizioni.aree[0].descrizione);
					rpt.SetParameterValue("Par2", _Tag_Ram.Descrizioni.aree[1].descrizione);
					rpt.SetParameterValue("Par3", _Tag_Ram.Descrizioni.aree[2].descrizione);
					rpt.SetParameterValue("Par4", _Tag_Ram.Descrizioni.aree[3].descrizione);
					rpt.SetParameterValue("Par5", _Tag_Ram.Descrizioni.aree[4].descrizione);
                    // Par6 to Par15 are all given empty strings, so each of them still has a
                    // value.
                    rpt.SetParameterValue("Par6", "");
					rpt.SetParameterValue("Par7", "");	
					rpt.SetParameterValue("Par8", "");
					rpt.SetParameterValue("Par9", "");
					rpt.SetParameterValue("Par10", "");
					rpt.SetParameterValue("Par11", "");	
					rpt.SetParameterValue("Par12", "");
					rpt.SetParameterValue("Par13", "");
					rpt.SetParameterValue("Par14", "");
					rpt.SetParameterValue("Par15", "");
                    // Par16 to Par23 are single lookups. 9043 and 9429 are also used in the code
                    // and zone reports.
                    rpt.SetParameterValue("Par16", StringheFunct.CercaStringa(9043, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par17", StringheFunct.CercaStringa(9044, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par18", StringheFunct.CercaStringa(9003, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par19", StringheFunct.CercaStringa(9040, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par20", StringheFunct.CercaStringa(9056, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par21", StringheFunct.CercaStringa(9466, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par22", StringheFunct.CercaStringa(9465, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par23", StringheFunct.CercaStringa(9429, _DatiGlobali.StringheGlobali, 0, true));

					// The subreport's ParS0 uses 9202 sub-index 111.
					rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 111, true), "Centrale2_Logo");					

					// Leaves the key report case.
					break;

				// Code 7, events. This is the only case that uses telephone and keyboard
				// descriptions and sets a second subreport parameter, ParS1.
				case 7: // Eventi

					// Fills ds for the event report.
					RiempiDatasetEventi(ref ds);

					// Carica report
					rpt.Load(_DatiGlobali.path_rpt + @"\Centrale2_Eventi.rpt");

					// Carica Subreport
					rpt.Subreports["Centrale2_Logo"].SetDataSource(ds_logo);

					// Carica Dataset
					rpt.SetDataSource(ds);
					
					// Imposta parametri report
					rpt.SetParameterValue("Par0", StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
					// Par1 to Par5 take telefono[0] to telefono[4], so five telephone descriptions
					// must exist.
					rpt.SetParameterValue("Par1", _Tag_Ram.Descrizioni.telefono[0].descrizione);
					rpt.SetParameterValue("Par2", _Tag_Ram.Descrizioni.telefono[1].descrizione);
					rpt.SetParameterValue("Par3", _Tag_Ram.Descrizioni.telefono[2].descrizione);
					rpt.SetParameterValue("Par4", _Tag_Ram.Descrizioni.telefono[3].descrizione);
					rpt.SetParameterValue("Par5", _Tag_Ram.Descrizioni.telefono[4].descrizione);					
					// Par6 to Par10 are set to empty strings.
					rpt.SetParameterValue("Par6", "");
					rpt.SetParameterValue("Par7", "");	
					rpt.SetParameterValue("Par8", "");
					rpt.SetParameterValue("Par9", "");
					rpt.SetParameterValue("Par10", "");
                    // Par11 uses 9001 with sub-index 112, and Par12 to Par15 are single lookups.
                    rpt.SetParameterValue("Par11", StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 112, true));
                    rpt.SetParameterValue("Par12", StringheFunct.CercaStringa(9156, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par13", StringheFunct.CercaStringa(9157, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par14", StringheFunct.CercaStringa(9158, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par15", StringheFunct.CercaStringa(9161, _DatiGlobali.StringheGlobali, 0, true));
					// Par16 puts a line break between the text for 9400 and the first keyboard
					// description, tastiere[0], so the two print on separate lines.
					rpt.SetParameterValue("Par16", StringheFunct.CercaStringa(9400, _DatiGlobali.StringheGlobali, 0, true) + Environment.NewLine + _Tag_Ram.Descrizioni.tastiere[0].descrizione);
                    // Par17 and Par18 use 9155 and 9165.
                    rpt.SetParameterValue("Par17", StringheFunct.CercaStringa(9155, _DatiGlobali.StringheGlobali, 0, true));
                    rpt.SetParameterValue("Par18", StringheFunct.CercaStringa(9165, _DatiGlobali.StringheGlobali, 0, true));
                    // The subreport's ParS0 uses 9202 sub-index 112. It is set in the middle of
                    // the main parameters, which does not change the result, because each
                    // parameter is set by name.
                    rpt.SetParameterValue("ParS0", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 112, true), "Centrale2_Logo");		
					// Par19 uses 9202 sub-index 113, from the same group as the subreport titles,
					// but sets it on the main report.
					rpt.SetParameterValue("Par19", StringheFunct.CercaStringa(9202, _DatiGlobali.StringheGlobali, 113, true));
					// Par20 to Par23 are single lookups.
					rpt.SetParameterValue("Par20", StringheFunct.CercaStringa(9380, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par21", StringheFunct.CercaStringa(9170, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par22", StringheFunct.CercaStringa(9171, _DatiGlobali.StringheGlobali, 0, true));
					rpt.SetParameterValue("Par23", StringheFunct.CercaStringa(9172, _DatiGlobali.StringheGlobali, 0, true));
					// Par24 and Par25 use group 9379 with sub-indexes 100 and 101.
					rpt.SetParameterValue("Par24", StringheFunct.CercaStringa(9379, _DatiGlobali.StringheGlobali, 100, true));
					rpt.SetParameterValue("Par25", StringheFunct.CercaStringa(9379, _DatiGlobali.StringheGlobali, 101, true));

                    // ParS1 takes its sub-index from _dettaglio, offset by 100. For example,
                    // _dettaglio = 3 looks up 9150 sub-index 103. Values of 26 or more give an
                    // empty ParS1 instead, so the highest sub-index used is 125.
                    if (_dettaglio < 26)
						rpt.SetParameterValue("ParS1", StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 100 + _dettaglio, true), "Centrale2_Logo");
					else
						rpt.SetParameterValue("ParS1", "", "Centrale2_Logo");

					// Leaves the event case.
					break;

				// Code 3 has a case but loads no report and fills nothing. What is shown then
				// depends only on what CreaDataset put into ds.
				case 3: // Ingressi

					// Goes directly to the row check.
					break;

				// Code 10 behaves like code 3: there is no data filling and no report loading
				// here.
				case 10: // Teleallarmi

					// Goes directly to the row check.
					break;

			}

			

			
			// The decision uses ds alone. If CreaDataset or the Riempi method left no table, the
			// "no data" branch runs.
			if (ds.Tables.Count > 0)
			{
				// Only the first table is counted. Rows in any other table do not make the report
				// show if table 0 is empty.
				if (ds.Tables[0].Rows.Count > 0)
				{	
					// The report is handed to the viewer only after its data sources and
					// parameters are all set.
					CRViewer.ReportSource = rpt;
					// Refresh makes the viewer render the report it has just been given.
					CRViewer.Refresh();
				}
				else
				{
					// The same lookup, 7181, is used in both failure branches. The message is
					// shown before the form closes.
					MessageBox.Show(StringheFunct.CercaStringa(7181, _DatiGlobali.StringheGlobali, 0, true));
					// Closing from inside the Load handler ends the form without it showing an
					// empty viewer.
					this.Close();
				}
			}
			else
			{
				// Reached when ds has no tables at all. The message and the closing are the same
				// as when there are no rows.
				MessageBox.Show(StringheFunct.CercaStringa(7181, _DatiGlobali.StringheGlobali, 0, true));
				// Closes the form in this branch too, so both failure paths end the same way.
				this.Close();
			}

			
		}
	}
}
