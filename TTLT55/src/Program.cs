/*
 * Enables visual styles, registers an XMLStorage as the authentication storage, then runs frmMain
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace TTLT55
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Security.AuthenticationStorage.SetStorage(new Security.DataAccess.XMLStorage());
			Application.Run(new frmMain());
		}
	}
}
