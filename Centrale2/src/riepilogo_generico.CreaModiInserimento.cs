namespace Centrale2
{
    public partial class riepilogo_generico
    {
        private void CreaRiepilogoModiInserimento()
        {
            // Elimina tutte le righe della griglia
            ultraDataSource1.Rows.Clear();

            panel2.Visible = false;
            panel3.Visible = true;
            initMatrix(ref x, ref y);

            // Memorizza le chiavi degli oggetti
            ultraDataSource1.Band.Key = "RIGHE";

            switch (_Cliente.Modello)
            {
                case 0:
                    {
                        // Imposta le colonne dei dati
                        ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                        ultraDataSource1.Band.Columns.Add("_AREA1");
                        ultraDataSource1.Band.Columns.Add("_AREA2");
                        ultraDataSource1.Band.Columns.Add("_AREA3");
                        ultraDataSource1.Band.Columns.Add("_AREA4");
                        ultraDataSource1.Band.Columns.Add("_AREA5");
                        ultraDataSource1.Band.Columns.Add("_USCITA");

                        // Crea tutte le righe
                        for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        {
                            ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[i].descrizione
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[2])
                                                      , VerificaUscita(_ram.ModoIns[i].uscita));
                        }

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Style =
                            Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].ValueList =
                            GetUscite();

                        // Nomi colonne
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Header.Caption =
                            _ram.Descrizioni.aree[0].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Header.Caption =
                            _ram.Descrizioni.aree[1].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Header.Caption =
                            _ram.Descrizioni.aree[2].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Header.Caption =
                            _ram.Descrizioni.aree[3].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Header.Caption =
                            _ram.Descrizioni.aree[4].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9471, _datiglob.StringheGlobali, 0, true);
                        break;
                    }
                case 1:
                    {
                        ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                        ultraDataSource1.Band.Columns.Add("_AREA1");
                        ultraDataSource1.Band.Columns.Add("_AREA2");
                        ultraDataSource1.Band.Columns.Add("_AREA3");
                        ultraDataSource1.Band.Columns.Add("_AREA4");
                        ultraDataSource1.Band.Columns.Add("_AREA5");
                        ultraDataSource1.Band.Columns.Add("_USCITA");
                        for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        {
                            ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[i].descrizione
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[2])
                                                      , VerificaUscita(_ram.ModoIns[i].uscita));
                        }

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].ValueList = GetUscite();
                        
                        // Nomi colonne
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Header.Caption =
                            _ram.Descrizioni.aree[0].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Header.Caption =
                            _ram.Descrizioni.aree[1].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Header.Caption =
                            _ram.Descrizioni.aree[2].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Header.Caption =
                            _ram.Descrizioni.aree[3].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Header.Caption =
                            _ram.Descrizioni.aree[4].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9471, _datiglob.StringheGlobali, 0, true);
                        break;
                    }
                case 4:
                    {
                        // Imposta le colonne dei dati
                        ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                        ultraDataSource1.Band.Columns.Add("_AREA1");
                        ultraDataSource1.Band.Columns.Add("_AREA2");
                        ultraDataSource1.Band.Columns.Add("_AREA3");
                        ultraDataSource1.Band.Columns.Add("_AREA4");
                        ultraDataSource1.Band.Columns.Add("_AREA5");
                        ultraDataSource1.Band.Columns.Add("_USCITA");

                        // Crea tutte le righe
                        for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        {
                            ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[i].descrizione
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[2])
                                                      , VerificaUscita(_ram.ModoIns[i].uscita));
                        }

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Style =
                            Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].ValueList = GetUscite();

                        // Nomi colonne
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Header.Caption =
                            _ram.Descrizioni.aree[0].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Header.Caption =
                            _ram.Descrizioni.aree[1].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Header.Caption =
                            _ram.Descrizioni.aree[2].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Header.Caption =
                            _ram.Descrizioni.aree[3].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Header.Caption =
                            _ram.Descrizioni.aree[4].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9471, _datiglob.StringheGlobali, 0, true);
                        break;
                    }
                case 2:
                    {
                        ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                        ultraDataSource1.Band.Columns.Add("_AREA1");
                        ultraDataSource1.Band.Columns.Add("_AREA2");
                        ultraDataSource1.Band.Columns.Add("_AREA3");
                        ultraDataSource1.Band.Columns.Add("_AREA4");
                        ultraDataSource1.Band.Columns.Add("_AREA5");
                        ultraDataSource1.Band.Columns.Add("_USCITA");
                        for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        {
                            ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[i].descrizione
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[2])
                                                      , VerificaUscita(_ram.ModoIns[i].uscita));
                        }

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].ValueList = GetUscite();

                        // Nomi colonne
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Header.Caption =
                            _ram.Descrizioni.aree[0].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Header.Caption =
                            _ram.Descrizioni.aree[1].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Header.Caption =
                            _ram.Descrizioni.aree[2].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Header.Caption =
                            _ram.Descrizioni.aree[3].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Header.Caption =
                            _ram.Descrizioni.aree[4].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9471, _datiglob.StringheGlobali, 0, true);
                        break;
                    }
                case 3:
                    {
                        ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                        ultraDataSource1.Band.Columns.Add("_AREA1");
                        ultraDataSource1.Band.Columns.Add("_AREA2");
                        ultraDataSource1.Band.Columns.Add("_AREA3");
                        ultraDataSource1.Band.Columns.Add("_AREA4");
                        ultraDataSource1.Band.Columns.Add("_AREA5");
                        ultraDataSource1.Band.Columns.Add("_USCITA");
                        for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        {
                            ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[i].descrizione
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[0])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(1, _ram.ModoIns[i].modo[1])
                                                      , general.RestituisciNibble(0, _ram.ModoIns[i].modo[2])
                                                      , VerificaUscita(_ram.ModoIns[i].uscita));
                        }

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].ValueList = GetUscite();

                        // Nomi colonne
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Header.Caption =
                            _ram.Descrizioni.aree[0].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Header.Caption =
                            _ram.Descrizioni.aree[1].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Header.Caption =
                            _ram.Descrizioni.aree[2].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Header.Caption =
                            _ram.Descrizioni.aree[3].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Header.Caption =
                            _ram.Descrizioni.aree[4].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9471, _datiglob.StringheGlobali, 0, true);
                        break;
                    }
                case 5:
                {
                    // Imposta le colonne dei dati
                    ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    ultraDataSource1.Band.Columns.Add("_AREA1");
                    ultraDataSource1.Band.Columns.Add("_AREA2");
                    ultraDataSource1.Band.Columns.Add("_AREA3");
                    ultraDataSource1.Band.Columns.Add("_AREA4");
                    ultraDataSource1.Band.Columns.Add("_AREA5");
                    ultraDataSource1.Band.Columns.Add("_USCITA");

                    // Crea tutte le righe
                    for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                    {
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[i].descrizione
                                                  , general.RestituisciNibble(0, _ram.ModoIns[i].modo[0])
                                                  , general.RestituisciNibble(1, _ram.ModoIns[i].modo[0])
                                                  , general.RestituisciNibble(0, _ram.ModoIns[i].modo[1])
                                                  , general.RestituisciNibble(1, _ram.ModoIns[i].modo[1])
                                                  , general.RestituisciNibble(0, _ram.ModoIns[i].modo[2])
                                                  , VerificaUscita(_ram.ModoIns[i].uscita));
                    }

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].ValueList = GetModo();
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].ValueList =
                            GetUscite();

                        // Nomi colonne
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Header.Caption =
                            _ram.Descrizioni.aree[0].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Header.Caption =
                            _ram.Descrizioni.aree[1].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Header.Caption =
                            _ram.Descrizioni.aree[2].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Header.Caption =
                            _ram.Descrizioni.aree[3].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Header.Caption =
                            _ram.Descrizioni.aree[4].descrizione;
                        ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA"].Header.Caption =
                            myLib.StringheFunct.CercaStringa(9471, _datiglob.StringheGlobali, 0, true);
                        break;
                    }
            }

            // La descrizione è massimo di 16 caratteri
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

            RidimensionaColonneModIns();
        }
    }
}
