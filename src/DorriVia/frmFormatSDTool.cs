/*
 * Lists the removable drives, asks the user to confirm, then hands the static clsFormatter the
 * progress picture, the percent callback and the explore choice before calling Format with the
 * drive and label. The returned result is turned into status text. The Help button stays hidden
 * unless IsHelpFileExist is set true, and it reaches help only through ShowHelpFunc.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SdTools;

namespace DorriVia
{
	/// <summary>
	/// Formats an SD card through clsFormatter: the drive is picked from the removable drives or
	/// typed.
	/// </summary>
	public partial class frmFormatSDTool : Form
	{
		VoidOwnerFunc _showHelpFunc;

		public frmFormatSDTool()
		{
			InitializeComponent();
			foreach (DriveInfo t_Drive in DriveInfo.GetDrives())
			{
				if (t_Drive.DriveType == DriveType.Removable)
					cmbDrive.Items.Add(t_Drive.Name);
			}
			// The first removable drive is preselected; with none, the box stays empty and a drive
			// must be typed.
			if (cmbDrive.Items.Count > 0)
				cmbDrive.SelectedIndex = 0;
		}

		public VoidOwnerFunc ShowHelpFunc
		{
			set { _showHelpFunc = value; }
		}

		public bool IsHelpFileExist
		{
			set { btnHelp.Visible = value; }
		}

		private void prvShowPercent(int pPercentValue)
		{
			lblStatus.Text = pPercentValue + "%";
		}

		private void btnFormat_Click(object sender, EventArgs e)
		{
			string t_Drive = cmbDrive.Text;
			// Text covers both a picked and a typed drive, so only an empty box is refused.
			if (t_Drive == "")
			{
				MessageBox.Show(this, "Select or type the drive of the SD card.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (DialogResult.Yes != MessageBox.Show(this, "Formatting erases all the contents of " + t_Drive + ".\nFormat it?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
				return;

			// The bar restarts at zero width on each run.
			picProgress.Width = 0;
			picProgress.Visible = true;
			clsFormatter.SetProgressBarPic(picProgress);
			clsFormatter.ReportProcessFunc = prvShowPercent;
			clsFormatter.ExploreAfterFormat = chkExplore.Checked;
			Cursor = Cursors.WaitCursor;
			// Format is called on the click handler's thread, so the button stays disabled until
			// it returns.
			btnFormat.Enabled = false;
			enFormatResult t_Result = clsFormatter.Format(t_Drive, txtLabel.Text);
			btnFormat.Enabled = true;
			Cursor = Cursors.Default;
			switch (t_Result)
			{
				case enFormatResult.eFR_Success:
					lblStatus.Text = "Format done.";
					break;
				case enFormatResult.eFR_WriteProtectedFail:
					lblStatus.Text = "Format failed: the SD card is write-protected.";
					break;
				default:
					lblStatus.Text = "Format failed.";
					break;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Without ShowHelpFunc set, Help does nothing.
			if (_showHelpFunc != null)
				_showHelpFunc(this, enHelpFileMapIndex.eHFMI_FormatTool);
		}
	}
}
