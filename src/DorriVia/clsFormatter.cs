using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace DorriVia
{
	static class clsFormatter
	{
		#region External

		[DllImport("fmifs.dll", CharSet = CharSet.Auto)]
		private static extern void FormatEx(
			string driveLetter,
			int mediaFlag,
			string fsType,
			string label,
			int quickFormat,
			int clusterSize,
			FormatCallBackDelegate callBackDelegate);

		//delegate for the format callback function
		private delegate int FormatCallBackDelegate(enCallbackCommand CallBackCommand, int subActionCommand, IntPtr action);

		private enum enCallbackCommand
		{
			PROGRESS = 0,
			DONEWITHSTRUCTURE = 1,
			UNKNOWN2 = 2,
			UNKNOWN3 = 3,
			UNKNOWN4 = 4,
			UNKNOWN5 = 5,
			INSUFFICIENTRIGHTS = 6,
			WRITEPROTECTED = 7,
			DISKLOCKEDFORACCESS = 8,
			UNKNOWN9 = 9,
			UNKNOWNA = 10,
			DONE = 11,
			UNKNOWNC = 12,
			UNKNOWND = 13,
			OUTPUT = 14,
			STRUCTUREPROGRESS = 15
		}


		//Media Flags sent when formatting drives
		const int FMIFS_FLOPPY = 0x8;
		const int FMIFS_HARDDISK = 0xC;
		#endregion

		#region variables
		static PictureBox mPicProgress = null;

		static string sDriveLetter;
		// ReSharper disable once MemberCanBePrivate.Local
		static enFormatResult _result;
		
		#endregion

		#region properties

		/// <summary>
		/// set this with a delegate to be called when the format sends a callback with Progress command (length <= 100)
		/// </summary>
		public static ReportProcess ReportProcessFunc{set { _reportProcessFunc = value; } }

		public static bool ExploreAfterFormat{set { _exploreAfterFormat = value; }}
		#endregion

		#region Public Functions

		public static  enFormatResult Format(string pDriveLetter, string pLabel)
		{
			FormatCallBackDelegate cb = formatCallBack;

			_result = enFormatResult.eFR_Success;
			var fileSystem = "FAT32";
			sDriveLetter = pDriveLetter;
			
			// The FormatEx call blocks until formatting ends, so the callback fires before the
			// return and _result holds its final value here; cb is held in a local so the delegate
			// stays alive while native code can call it.
			FormatEx(pDriveLetter, FMIFS_FLOPPY, fileSystem, pLabel, 0, 0, cb);
			return _result;
		}

		//called when the format process needs to update the progress bar, or notify of progress status
		private static int formatCallBack(enCallbackCommand CallBackCommand, int subActionCommand, IntPtr action)
		{
			var percent = 0;
			// Message pumping during the blocking format keeps the form repainting, and it also
			// lets other UI events run in the middle of a format.
			Application.DoEvents(); //stop the application from locking up
			switch (CallBackCommand)
			{
				case enCallbackCommand.PROGRESS: //called update the progress bar
				{
					var progressData = Marshal.PtrToStringAnsi(action);
					if (progressData == "") // Empty results from a progress bar update is nothing to be concerned with.
						percent = 0;
					else // otherwise convert to a numeric value 0-100
					{
						// ReSharper disable once AssignNullToNotNullAttribute
						var pdata = System.Text.Encoding.ASCII.GetBytes(progressData);
						// Only the first byte of the progress string becomes the percentage, so
						// the value is read as that character's code, not parsed as decimal text.
						percent = pdata[0];
					}
					ChangeProgress(percent);
					break;
				}
				case enCallbackCommand.DONE:
					// An empty string in the DONE payload is taken as failure, unless a write-protect
					// report came first; any other text counts as success and leads to folder creation.
					var result = Marshal.PtrToStringAnsi(action);
					if (result == "") //there was an error so return a fail
						_result = (enFormatResult.eFR_WriteProtectedFail == _result) ? _result : enFormatResult.eFR_UnknownFail;
					else
					{
						prvCreateFolders();
						if (_exploreAfterFormat)
						{
							var explorer = new Process();
							explorer.EnableRaisingEvents = false;
							// With UseShellExecute, the drive path opens in the shell's default
							// file browser.
							explorer.StartInfo.FileName = sDriveLetter;
							explorer.StartInfo.UseShellExecute = true;
							explorer.Start();
							explorer.Dispose();
						}
					}
					if (mPicProgress != null)
					{
						// The bar is hidden and reset to zero width so the next format starts from
						// an empty bar.
						mPicProgress.Visible = false;
						mPicProgress.Width = 0;
					}
					break;
				case enCallbackCommand.STRUCTUREPROGRESS:
					break;
				case enCallbackCommand.DONEWITHSTRUCTURE:
					break;
				case enCallbackCommand.WRITEPROTECTED:
					// The status is only recorded here; the format is left to finish and Format
					// returns this result.
					_result = enFormatResult.eFR_WriteProtectedFail;
					break;
			}

			// The return is always 1 so the format is never stopped early, even after a
			// write-protect report.
			return 1;
			// Returning 0 tells the format process to stop
		}


		/// <summary>
		/// this function is called by the format callback function when it needs to update the progress bar.
		/// </summary>
		/// <param name="pProgress"></param>
		private static void ChangeProgress(int pProgress)
		{
			if (mPicProgress != null)
				mPicProgress.Width = 363 * pProgress / 100;
			if (_reportProcessFunc != null)
				_reportProcessFunc(pProgress);
		}

		#endregion

		#region support functions

		/// <summary>
		/// the widths update the progress bar so it must be set
		/// back  to zero after each format because it isn't an absolute value, it is a percentage
		/// </summary>
		/// <param name="pProgressPic"></param>
		public static void SetProgressBarPic(PictureBox pProgressPic)
		{
			mPicProgress = pProgressPic;
		}
		
		public static void SetDriveLetter(string pDriveLetter)
		{
			sDriveLetter = pDriveLetter;
		}

		private static void prvCreateFolders()
		{
			// The folders are created under sDriveLetter, so it must be a path the DirectoryInfo
			// constructor accepts.
			var sdCard = new DirectoryInfo(sDriveLetter);
			foreach (var dir in SD_FOLDERS)
		    {
                sdCard.CreateSubdirectory(dir);
		    }
		}

		#endregion

		#region folders onto the sd card

 		static readonly string[] SD_FOLDERS = 
 														{
 															"SYSTEM",
 															"USER_APP",
 															"ALARMS",
 															"LOG",
 															"DT",
 															"TRENDS"
		};
	

		#endregion
		
		#region Support Funcs
		private static ReportProcess _reportProcessFunc = null;
		private static bool _exploreAfterFormat = true;
		#endregion
		
		public static string[] SdFolders
		{
			get { return SD_FOLDERS; }
		}
	}
}
