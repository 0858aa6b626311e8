/*
 * Opens a purchase page: BuyNow takes a URL read from the registry by regGetBuyURL, falls back to
 * the default constant when that is null or empty, and starts the browser with it.
 */
#region using

using System;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.Win32;

#endregion

namespace BuyNow
{
	/// <summary>
	/// Summary description for Register.
	/// </summary>
	internal class Register
	{
		public void BuyNow()
		{
            
            string BuyURL = regGetBuyURL();
            if (string.IsNullOrEmpty(BuyURL)) 
                BuyURL = ProductInfo.DefaultBuyUrl;
			try
			{
				Process.Start("IEXPLORE.EXE", BuyURL);
			}
			catch(Win32Exception e)
			{
				// Launch failures are only traced.
				Trace.WriteLine(e.Message);
			}
		}


		 private string regGetBuyURL ()
		 {
			string BuyURL = "";

			String strKey = "SOFTWARE\\Digital River\\" +
				"SoftwarePassport\\" + ProductInfo.Publisher + "\\" +
				ProductInfo.ApplicationName + "\\" + ProductInfo.VersionForRegister;

			try
			{
				// The machine-wide key is tried first, and the per-user key only when that one is
				// absent.
				RegistryKey oKey = Registry.LocalMachine.OpenSubKey(strKey);
				if (oKey == null)
					oKey = Registry.CurrentUser.OpenSubKey(strKey);
				if(oKey != null)
					BuyURL = (string)oKey.GetValue("BuyURL");
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return BuyURL;
		}
	}
}
