/*
 * Shows a borderless, always-on-top window whose main button runs either the speed-up or the
 * restore. On load it checks for Acrobat 6. If found, it labels the button by whether the backup
 * exists, and otherwise it shows a not-found notice. After a run, the result text appears in the
 * info panel, and a cancelled prompt reverts the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace AcrobatSpeedUp
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdexit;
		private System.Windows.Forms.Button cmdabout;
		private System.Windows.Forms.Button cmdSpeed;
		private System.Windows.Forms.Label infolabel;
		private System.Windows.Forms.Panel infopanel;
		private System.Windows.Forms.Panel plink;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmMain()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.cmdSpeed = new System.Windows.Forms.Button();
			this.cmdexit = new System.Windows.Forms.Button();
			this.cmdabout = new System.Windows.Forms.Button();
			this.infopanel = new System.Windows.Forms.Panel();
			this.infolabel = new System.Windows.Forms.Label();
			this.plink = new System.Windows.Forms.Panel();
			this.infopanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdSpeed
			// 
			this.cmdSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdSpeed.Location = new System.Drawing.Point(208, 216);
			this.cmdSpeed.Name = "cmdSpeed";
			this.cmdSpeed.Size = new System.Drawing.Size(264, 40);
			this.cmdSpeed.TabIndex = 0;
			this.cmdSpeed.Text = "Speed Up";
			this.cmdSpeed.Click += new System.EventHandler(this.cmdSpeed_Click);
			// 
			// cmdexit
			// 
			this.cmdexit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdexit.Location = new System.Drawing.Point(480, 216);
			this.cmdexit.Name = "cmdexit";
			this.cmdexit.Size = new System.Drawing.Size(104, 40);
			this.cmdexit.TabIndex = 0;
			this.cmdexit.Text = "Exit";
			this.cmdexit.Click += new System.EventHandler(this.cmdexit_Click);
			// 
			// cmdabout
			// 
			this.cmdabout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdabout.Location = new System.Drawing.Point(592, 216);
			this.cmdabout.Name = "cmdabout";
			this.cmdabout.Size = new System.Drawing.Size(56, 40);
			this.cmdabout.TabIndex = 0;
			this.cmdabout.Text = "About";
			this.cmdabout.Click += new System.EventHandler(this.cmdabout_Click);
			// 
			// infopanel
			// 
			this.infopanel.BackColor = System.Drawing.Color.Transparent;
			this.infopanel.Controls.Add(this.infolabel);
			this.infopanel.Location = new System.Drawing.Point(128, 200);
			this.infopanel.Name = "infopanel";
			this.infopanel.Size = new System.Drawing.Size(344, 72);
			this.infopanel.TabIndex = 1;
			this.infopanel.Visible = false;
			// 
			// infolabel
			// 
			this.infolabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.infolabel.Location = new System.Drawing.Point(0, 0);
			this.infolabel.Name = "infolabel";
			this.infolabel.Size = new System.Drawing.Size(344, 72);
			this.infolabel.TabIndex = 0;
			this.infolabel.Text = "Adobe Acrobat Reader 6 was not found on your computer!";
			this.infolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// plink
			// 
			this.plink.BackColor = System.Drawing.Color.Transparent;
			this.plink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.plink.Location = new System.Drawing.Point(536, 294);
			this.plink.Name = "plink";
			this.plink.Size = new System.Drawing.Size(136, 16);
			this.plink.TabIndex = 2;
			this.plink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plink_MouseDown);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(666, 308);
			this.Controls.Add(this.plink);
			this.Controls.Add(this.infopanel);
			this.Controls.Add(this.cmdSpeed);
			this.Controls.Add(this.cmdexit);
			this.Controls.Add(this.cmdabout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Adobe Acrobat 6 Speed Up";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.infopanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// The form has no border, so its size is taken from the background image.
			this.Size = this.BackgroundImage.Size;
			init();
		}

		private void init()
		{
			if(clsReg.IsAC6Installed)
			{
				// The backup folder's existence is the only record of which state Acrobat's
				// plug-ins are in.
				if(clsSpeedUp.PluginAlreadyBackedup == true)
				{
					cmdSpeed.Text = "Restore Original State";
				}
				else
				{
					cmdSpeed.Text = "Speed up";
				}
			}
			else
			{
				infopanel.Visible = true;
				infolabel.Text = "Adobe Acrobat Reader 6 was not found on your computer!";
			}
		}

		private void cmdSpeed_Click(object sender, System.EventArgs e)
		{

			// The button stays disabled after one completed run, because its text is set only at load and
			// never refreshed.
			cmdSpeed.Enabled = false;
			infopanel.Visible = true;
			// The folder is checked again at click time rather than relying on the button text set
			// at load.
			if(clsSpeedUp.PluginAlreadyBackedup == true)
			{
				clsSpeedUp.SpeedDown();
				infolabel.Text = "Original State restored.";
			}
			else
			{
				clsSpeedUp.SpeedUp();
				infolabel.Text = "Acrobat speeded up!";
			}
			// A cancelled prompt leaves the folders as they were, so the window is put back as
			// it was before the click.
			if(clsSpeedUp.abort)
			{
				clsSpeedUp.abort = false;
				infopanel.Visible = false;
				cmdSpeed.Enabled = true;
			}
		}

		private void cmdabout_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this,"Acrobat is a trademark of Adobe Systems Incorporated.\nthis programme was written by www.toolmaker.example","About",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void cmdexit_Click(object sender, System.EventArgs e)
		{
			// Hides the window first, then ends the whole process with exit code 0 instead of just
			// closing the form.
			this.Hide();
			System.Environment.Exit(0);
		}

		private void plink_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Opens the address with the system's default handler for web links.
			Process.Start("http://www.toolmaker.example");
		}

	}
}
