/*
 * Tests run frmMain and clsSpeedUp against a fake install. For each test, the constructor writes
 * five plugin files into a fresh temp folder and points the registry's InstallPath default value
 * at it, and Dispose removes both. Tests click the speed button or call SpeedUp and SpeedDown
 * directly, then compare sorted file names in plug_ins and plug_ins_backups. Cancelled sets the
 * shared abort flag before a click and checks that all five files stay where they were.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The install's registry value lives in the user's Mono registry, shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AcrobatSpeedUp
{
	public class JobTests : IDisposable
	{
		const string key = @"Software\Adobe\Adobe Acrobat\6.0";
		/// <summary>
		/// Both arrays are in ordinal order to match Files output: uppercase names sort before
		/// lowercase ones, so "Spelling.api" precedes "printme.api".
		/// </summary>
		static readonly string[] all = {"EWH32.api","Forms.api","Spelling.api","printme.api","search.api"};
		static readonly string[] kept = {"EWH32.api","printme.api","search.api"};
		/// <summary>
		/// A new GUID folder per test instance keeps leftover files from one test out of the next.
		/// </summary>
		string dir = Path.Combine(Path.GetTempPath(),Guid.NewGuid().ToString());

		public JobTests()
		{
			Directory.CreateDirectory(Path.Combine(dir,"plug_ins"));
			foreach(string f in all)File.WriteAllText(Path.Combine(dir,"plug_ins",f),f);
			RegistryKey k = Registry.CurrentUser.CreateSubKey(key + @"\InstallPath");
			// An empty name writes the key's default value.
			k.SetValue("",dir);
			k.Close();
		}

		public void Dispose()
		{
			// Passing false lets cleanup succeed even when a test has already deleted the key.
			Registry.CurrentUser.DeleteSubKeyTree(key,false);
			if(Directory.Exists(dir))Directory.Delete(dir,true);
		}

		string[] Files(string sub)
		{
			// The ordinal sort makes the result comparable with the fixed arrays whatever order
			// the file system returns.
			return Directory.GetFiles(Path.Combine(dir,sub)).Select(Path.GetFileName).OrderBy(f => f,StringComparer.Ordinal).ToArray();
		}

		static frmMain Show()
		{
			frmMain f = new frmMain();
			f.Show();
			return f;
		}

		// Cancel in the close-Acrobat prompt sets abort; Mono gives no window titles, so the
		// test sets it as that answer would.
		void Cancelled(frmMain f,Button b,string sub)
		{
			clsSpeedUp.abort = true;
			b.PerformClick();
			Assert.Equal(all,Files(sub));
			Assert.True(b.Enabled);
			Assert.False(f.Controls["infopanel"].Visible);
		}

		[Theory]
		[InlineData("no key")]
		[InlineData("no InstallPath")]
		[InlineData("folder gone")]
		public void StartsNotFoundWithoutInstall(string lack)
		{
			// Each case removes one link in the chain from registry key to install folder.
			if(lack == "no key")Registry.CurrentUser.DeleteSubKeyTree(key);
			if(lack == "no InstallPath")Registry.CurrentUser.DeleteSubKeyTree(key + @"\InstallPath");
			if(lack == "folder gone")Directory.Delete(dir,true);
			using(frmMain f = Show())
			{
				Assert.True(f.Controls["infopanel"].Visible);
				Assert.Equal("Adobe Acrobat Reader 6 was not found on your computer!",f.Controls.Find("infolabel",true)[0].Text);
			}
		}

		[Fact]
		public void SpeedUpKeepsThreePlugins()
		{
			using(frmMain f = Show())
			{
				Button b = (Button)f.Controls["cmdSpeed"];
				Assert.False(f.Controls["infopanel"].Visible);
				Assert.Equal("Speed up",b.Text);
				Cancelled(f,b,"plug_ins");
				b.PerformClick();
				Assert.Equal(kept,Files("plug_ins"));
				Assert.Equal(all,Files("plug_ins_backups"));
				Assert.Equal("Acrobat speeded up!",f.Controls.Find("infolabel",true)[0].Text);
			}
		}

		[Fact]
		public void RestoreBringsBackAllPlugins()
		{
			// Speeding up before the form opens makes the button start in its restore mode.
			clsSpeedUp.SpeedUp();
			using(frmMain f = Show())
			{
				Button b = (Button)f.Controls["cmdSpeed"];
				Assert.Equal("Restore Original State",b.Text);
				Cancelled(f,b,"plug_ins_backups");
				b.PerformClick();
				Assert.Equal(all,Files("plug_ins"));
				Assert.False(Directory.Exists(Path.Combine(dir,"plug_ins_backups")));
				Assert.Equal("Original State restored.",f.Controls.Find("infolabel",true)[0].Text);
			}
		}

		[Fact]
		public void SpeedUpSkipsMissingKeptPlugin()
		{
			// Deleting one kept plugin leaves two files after the speed-up.
			File.Delete(Path.Combine(dir,"plug_ins","printme.api"));
			clsSpeedUp.SpeedUp();
			Assert.Equal(new string[] {"EWH32.api","search.api"},Files("plug_ins"));
		}

		[Fact]
		public void RestoreWorksWithPluginFolderGone()
		{
			clsSpeedUp.SpeedUp();
			// The backup folder alone must be enough to restore from.
			Directory.Delete(Path.Combine(dir,"plug_ins"),true);
			clsSpeedUp.SpeedDown();
			Assert.Equal(all,Files("plug_ins"));
			Assert.False(clsSpeedUp.PluginAlreadyBackedup);
		}
	}
}
