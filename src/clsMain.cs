/*
 * Starts the program by running the main window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;


namespace AcrobatSpeedUp
{
	public class clsMain
	{
		[STAThread]
		static void Main() 
		{	
			Application.Run(new frmMain());
		}
	}
}
