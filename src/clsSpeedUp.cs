/*
 * Switches Acrobat between a reduced plug-in set and the full one. The presence of the backup
 * folder decides which switch applies. Both switches first ask the user to close running Acrobat
 * windows. The shared static abort flag, set by Cancel in that prompt, skips the folder work, and
 * the caller has to clear it.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;


namespace AcrobatSpeedUp
{
	public class clsSpeedUp
	{
		/// <summary>
		/// Prompt counter: below 1 the user only gets a notice, and after that a Yes/No/Cancel
		/// choice.
		/// </summary>
		public static int asked = 0;
		public static bool abort = false;

		public static void SpeedUp()
		{
			CloseAcrobat();

			if(clsReg.IsAC6Installed && !PluginAlreadyBackedup && !abort)
			{
				string plugins = clsReg.AdobePluginPath;
				string backup = clsReg.AdobePluginBackupPath;

				// The move keeps every plug-in in the backup, and only the listed names are copied
				// into the new empty folder.
				Directory.Move(plugins,backup);
				Directory.CreateDirectory(plugins);

				string[] keep = {"search.api","EWH32.api","printme.api"};

				for(int i = 0;i < keep.Length;i++)
				{
					if(File.Exists(backup + @"\" + keep[i]))
					{
						File.Copy(backup + @"\" + keep[i],plugins + @"\" + keep[i]);
					}
				}

			}



		}

		public static void CloseAcrobat()
		{
			Process[] pr = Process.GetProcesses();

			for(int i = 0;i < pr.Length && !abort;i++)
				if(pr[i].MainWindowTitle.ToLower().IndexOf("acrobat") >= 0 && pr[i].Id != Process.GetCurrentProcess().Id)
				{
					if(asked < 1)
					{
						MessageBox.Show("Please close all instances of Adobe Acrobat!","Adobe Acrobat running",MessageBoxButtons.OK,MessageBoxIcon.Hand);
						asked++;
						// Each prompt is followed by a recursive rescan of a fresh process list,
						// so windows that were closed meanwhile are no longer matched.
						CloseAcrobat();
						if(abort == true)return;
					}

					else
					{
						DialogResult answer;
						answer = MessageBox.Show("Adobe Acrobat Reader Still Running, should i close the window?",
							"Adobe Acrobat running",
							MessageBoxButtons.YesNoCancel,MessageBoxIcon.Hand);
		
						switch(answer)
						{
							case DialogResult.Yes:
								pr[i].Kill();
								Application.DoEvents();
								// Gives the killed process time to exit before the rescan.
								Thread.Sleep(500);
								CloseAcrobat();
								break;
							case DialogResult.No:
								asked++;
								CloseAcrobat();
								break;
							case DialogResult.Cancel:
								abort = true;
								break;
						}
					}
				}
		}

		public static void SpeedDown()
		{

			CloseAcrobat();

			if(clsReg.IsAC6Installed && PluginAlreadyBackedup && !abort)
			{
				string plugins = clsReg.AdobePluginPath;
				string backup = clsReg.AdobePluginBackupPath;

				try
				{
					// A missing plug-in folder is tolerated so that the backup can still be moved
					// back into place.
					Directory.Delete(plugins,true);
				}
				catch(DirectoryNotFoundException){};
				Directory.Move(backup,plugins);

			}



		}

		public static bool PluginAlreadyBackedup
		{
			get
			{
				return Directory.Exists(clsReg.AdobePluginBackupPath);
			}
		}
	}
}
