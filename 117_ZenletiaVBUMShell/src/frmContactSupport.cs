using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMShell
{
	public partial class frmContactSupport : Zenletia.LocalizedUI.LocalizedUserForm
	{
		/// <summary>
		/// Replaced by the constructor argument, so it can end up null when a caller passes null;
		/// only the parameterless constructor keeps this empty list.
		/// </summary>
		List<string> extraFiles = new List<string>();
		private string solutionPath;

		public frmContactSupport(string solutionPath, List<string> extraFiles)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			this.solutionPath = solutionPath;
			this.extraFiles = extraFiles;
		}
		public frmContactSupport()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			solutionPath = string.Empty;
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The shared logger is closed before zipping and reopened afterwards on every path, so the
		/// zip can include the live log file.
		/// </summary>
		void bCollectLogs_Click(object sender, EventArgs e)
		{
			try
			{
				VBUpgrade.LogFileCollector logCollector;
				if (!string.IsNullOrEmpty(solutionPath))
				{
					//Use the solution's location to add the logger and the VBU file
					logCollector = new VBUpgrade.LogFileCollector(Path.GetTempPath(), solutionPath);
					// Extra files are added only when a solution path is known; with an empty path
					// they are ignored.
					foreach (var file in extraFiles)
					{
						logCollector.AddFile(file);
					}
					saveFileDialog1.InitialDirectory = solutionPath;
				}
				else
				{
					//problem loading the solution there will be no VBU file or logger location field
					//in the xml
					logCollector = new VBUpgrade.LogFileCollector(Path.GetTempPath());
					saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}

				if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string zipName = saveFileDialog1.FileName;

					//closes and gets the location of the currently used log file
					string logLocation = Logger.Instance.GetLogLocation();
					logLocation = Path.GetDirectoryName(logLocation);
					// Must happen after reading the location and before CreateZipFile; after this
					// point the log has to be restored before AddEntry is called again.
					Logger.Instance.CloseLog();

					if (logCollector.CreateZipFile(zipName))
					{
						MessageBox.Show(string.Format(_globalResx.LoadString("Location"), zipName), _globalResx.LoadString("ZipFileCreated"));
						Logger.Instance.SetLogLocation(logLocation); //restores the logger instance log
						Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "Zip file created. Location: " + zipName);
					}
					else
					{
						MessageBox.Show(logCollector.LastError, _globalResx.LoadString("ErrorCreatingZip"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						Logger.Instance.SetLogLocation(logLocation); //restores the logger instance log
						Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING, "Error creating zip, " + zipName);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, _globalResx.LoadString("ErrorCreatingZip"), MessageBoxButtons.OK, MessageBoxIcon.Error);

				//gets the location of the current log file
				string logLocation = Logger.Instance.GetLogLocation();
				logLocation = Path.GetDirectoryName(logLocation);
				Logger.Instance.SetLogLocation(logLocation); //restores the logger instance log

				Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING, "Error creating zip " + ex.Message);
			}
		}
	}
}
