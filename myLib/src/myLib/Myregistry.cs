using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace myLib
{
	/// <summary>
	/// Class provide access to Registry
	/// You can also manage Error automatically with the switch ShowError.
	/// </summary>
	public class MyRegistry 
	{		
		private bool showError=false;
		/// <summary>
		/// Defaults to HKEY_LOCAL_MACHINE\SOFTWARE\&lt;product name&gt;; callers change SubKey
		/// before reading or writing.
		/// </summary>
		private string subKey="SOFTWARE\\" + Application.ProductName;
		private RegistryKey baseRegistryKey =Registry.LocalMachine;

		/// <summary>
		/// If an Error occurs, this switch control the shown of MessageBox with Error message or not
		/// </summary>
		public bool ShowError
		{
			get{return showError;}
			set{showError=value;}
		}

		/// <summary>
		/// Define current SubKey where to access
		/// </summary>
		public string SubKey
		{
			get{return subKey;}
			set{subKey=value;}
		}

		/// <summary>
		/// Define base key where to access.
		/// </summary>
		public RegistryKey BaseRegistryKey
		{
			get{return baseRegistryKey;}
			set{baseRegistryKey=value;}
		}
		
		/// <summary>
		/// Returns Default when the subkey or value is missing, and 0 when conversion fails.
		/// </summary>
		public int ReadInt32(string KeyName,object  Default)
		{
			// Ritorna una chiave dal registro di sistema.
			// KeyName = nome della chiave nel registry da ritornare al chiamnate
			// Default = il valore da ritornare nel caso in cui la chiave non esista nel registro di sistema
			RegistryKey rk=baseRegistryKey;
            RegistryKey sk1=rk.OpenSubKey(subKey);
            if (sk1== null)
                return Convert.ToInt32(Default);
            else
            {
                try
                {
                    if(sk1.GetValue(KeyName)==null)
                        return Convert.ToInt32(Default);
                    else
                        return Convert.ToInt32(sk1.GetValue(KeyName));
                }
                catch(Exception e)
                {
                    ShowErrorMessage(e,"Reading registry "+ KeyName);
                    return 0;
                }
            }
		}
		/// <summary>
		/// Retrive a key from the registry
		/// Ritorna una chiave dal registro di sistema.
		/// </summary>
		/// <param name="KeyName">
		/// Key name to retrive
		/// KeyName = nome della chiave nel registry da ritornare al chiamnate
		/// </param>
		/// <param name="Default">
		/// Default value in case the Key do NOT exists
		/// Default = il valore da ritornare nel caso in cui la chiave non esista nel registro di sistema
		/// </param>
		/// <returns>
		/// Il valore della chiave/null
		/// </returns>
		public string Read(string KeyName,object  Default)
		{
			RegistryKey rk=baseRegistryKey;
			RegistryKey sk1=rk.OpenSubKey(subKey);
            if (sk1== null)
                return Convert.ToString(Default);
            else
			{
				try
				{
                    // The cast throws for non-string values such as DWORDs, which lands in the
                    // catch and returns null instead of the default.
                    if ((string)sk1.GetValue(KeyName) == null)
                    {
                        return Convert.ToString(Default);
                    }
                    else
                    {
                        return Convert.ToString(sk1.GetValue(KeyName));
                    }
				}
				catch (Exception e)
				{
					ShowErrorMessage(e, "Reading registry " + KeyName);
                    // Callers that convert this result get null, not the default value, when
                    // reading fails.
                    return null;
				}
			}
		}		
		/// <summary>
		/// Write a value in the specified key of registry
		/// </summary>
		/// <param name="KeyName">
		/// Key to write
		/// </param>
		/// <param name="Value">
		/// Value to write
		/// </param>
		/// <returns>
		/// True if Succeded, false if not
		/// </returns>
		public  bool Write(string KeyName,object Value)
		{
			// Scrive un dato nel registro di sistema associandolo ad una particolare
			// chiave.
			// KeyName = il nome della chiave da aggiornare.
			try
			{
				RegistryKey rk=baseRegistryKey;
				RegistryKey sk1=rk.CreateSubKey(subKey);
				// Every value is stored as a string, so numbers and booleans are written as their
				// text form and must be converted back when read.
				sk1.SetValue(KeyName, Convert.ToString(Value), RegistryValueKind.String);

			
				return true;
			}
			catch (Exception e)
			{
				ShowErrorMessage(e,"Writing registry "+KeyName);
				return false;
			}
		}

		/// <summary>
		/// Delete a key from registry
		/// </summary>
		/// <param name="KeyName">
		/// Key to delete
		/// </param>
		/// <returns>
		/// True if succeded, false if not
		/// </returns>
		public  bool DeleteKey(string KeyName)
		{
			// Cancella una chiave nel registro di sistema.
			// KeyName = nome della chiave da cancellare
			try
			{
				RegistryKey rk=baseRegistryKey;
				// CreateSubKey makes the subkey if it is missing, so the null test is not reached
				// in normal use; a missing value makes DeleteValue throw and the method returns
				// false.
				RegistryKey sk1=rk.CreateSubKey(subKey);
				// Se la sottochiave non esiste, esce.
				if (sk1==null)
					return true;
				else
					sk1.DeleteValue(KeyName);
			
				return true;
			}
			catch (Exception e)
			{
				ShowErrorMessage(e,"Deleting SubKey "+subKey);
				return false;
			}
		}
		/// <summary>
		/// Delete a complete sub key
		/// </summary>
		/// <returns>
		/// True if succeded, false if not
		/// </returns>
		public  bool DeleteSubKeyTree()
		{
			// Cancella una intera chiave nel registro di sistema.
			// ATTENZIONE: fa uso ricorsivo, quindi cartelle multiple e file delicati possono essere cancellati!!!
		
			try
			{
				RegistryKey rk=baseRegistryKey;
				RegistryKey sk1=rk.OpenSubKey(subKey);
				// Se la chiave non esiste, esce.
				if (sk1!=null)
					rk.DeleteSubKeyTree(subKey);
			
				return true;
			}
			catch (Exception e)
			{
				ShowErrorMessage(e,"Deleting SubKey "+subKey);
				return false;
			}
		}
	

		/// <summary>
		/// Return sub keys count
		/// </summary>
		/// <returns></returns>
		public int SubKeyCount()
		{
			try
			{
				RegistryKey rk=baseRegistryKey;
				RegistryKey sk1=rk.OpenSubKey(subKey);
				// Se la sottochiave non esiste, esce.
				if (sk1!=null)
					return sk1.SubKeyCount;
				else
					return 0;
			}
			catch (Exception e)
			{
				ShowErrorMessage(e,"Retriving subkeys of "+subKey);
				return 0;
			}
		}


        /// <summary>
        /// Section is matched case-insensitively; an unknown section writes nothing. For
        /// "communication", TipoCentrale indexes CommSettings and must be below its length.
        /// </summary>
        public static void WriteRegistry(ref globaldef.globaldatatype DatiGlobali, string Section, int TipoCentrale)
        {
            MyRegistry MyReg = new MyRegistry();

            MyReg.ShowError = true;
            MyReg.SubKey = @"SOFTWARE\abilitysoftware";

            switch (Section.ToLower())
            {
                case "misc":
                    MyReg.Write("Lingua", DatiGlobali.LinguaCorrente);
                    break;
                case "printer":
                    MyReg.Write("PrintImage", DatiGlobali.PrinterSettings.printimage);
                    MyReg.Write("Intestazione_1", DatiGlobali.PrinterSettings.rigaint1);
                    MyReg.Write("Intestazione_2", DatiGlobali.PrinterSettings.rigaint2);
                    MyReg.Write("Intestazione_3", DatiGlobali.PrinterSettings.rigaint3);
                    MyReg.Write("Intestazione_4", DatiGlobali.PrinterSettings.rigaint4);
                    break;
                case "communication":
                    if (TipoCentrale >= 0)
                    {
                        // Each panel type gets its own subkey, named after its index, for example
                        // TALMENEX_1 for Ability.
                        MyReg.SubKey = @"SOFTWARE\abilitysoftware\TALMENEX_" + Convert.ToString(TipoCentrale);
                        MyReg.Write("LocalPort", DatiGlobali.CommSettings[TipoCentrale].SerialeLocale.NumPorta);
                        MyReg.Write("FrameLength", DatiGlobali.CommSettings[TipoCentrale].LenFrame);
                        MyReg.Write("Retry", DatiGlobali.CommSettings[TipoCentrale].MaxTent);
                        MyReg.Write("TimeOut", DatiGlobali.CommSettings[TipoCentrale].TimeOut);
                        MyReg.Write("CommuncationType", DatiGlobali.CommSettings[TipoCentrale].TipoComm);
                        MyReg.Write("IPAddress", DatiGlobali.CommSettings[TipoCentrale].IPAddress);
                        MyReg.Write("UserNameTCP", DatiGlobali.CommSettings[TipoCentrale].UserNameTCP);
                        // The password is written through general.EncryptString rather than as
                        // entered.
                        MyReg.Write("PasswordTCP", general.EncryptString(DatiGlobali.CommSettings[TipoCentrale].PasswordTCP));
                        MyReg.Write("SecureSI", DatiGlobali.CommSettings[TipoCentrale].SecureSI);
                    }
                    break;
				case "internet":
					MyReg.Write("url", DatiGlobali.inetSettings.url);
					MyReg.Write("aggiorna", DatiGlobali.inetSettings.aggiorna);
					MyReg.Write("tempo", DatiGlobali.inetSettings.tempo);
					break;
				case "reginim":
					// The OLE date is truncated to whole days and split into a low and a high
					// 32-bit half, stored as two values, so a reader must rebuild the Int64 from
					// both halves.
					Int64 val = (Int64)DatiGlobali.RegTalmenex.ToOADate();
					int valLow = (int)val; // casting esplicito
					int valHigh = (int)(val >> 32);// shifto di 32 a destra e poi casting esplicito

					MyReg.Write("RegTalmenex1",valLow );
					MyReg.Write("RegTalmenex2",valHigh );
                    break;
            }

        }
        /// <summary>
        /// Return number of value keys
        /// </summary>
        /// <returns></returns>
        public int ValueCount()
        {
            try
            {
                RegistryKey rk = baseRegistryKey;
                RegistryKey sk1 = rk.OpenSubKey(subKey);
                // Se la sottochiave non esiste, esce.
                if (sk1 != null)
                    return sk1.ValueCount;
                else
                    return 0;
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Retriving keys of " + subKey);
                return 0;
            }
        }

		/// <summary>
		/// Errors are shown only when ShowError is set; otherwise they are silent and callers see
		/// just the return value.
		/// </summary>
		private void ShowErrorMessage(Exception e, string Title)
		{
			if(showError)	
				MessageBox.Show(e.Message, Title, MessageBoxButtons.OK,  MessageBoxIcon.Error);
		}

    }
}
