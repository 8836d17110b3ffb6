using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DE.Oneshell.Collections.Generic;
using DE.Oneshell.Diagnostics;
using DE.Oneshell.IO;

namespace InsideSearch
{
	public partial class ResultForm : Form
	{
		/// <summary>
		/// The caller must set these before StartWorker. The arrays must not be null, because
		/// StartSearch iterates them.
		/// </summary>
		public string StartDirectory;
		public string[] ExcludeDirectories;
		public string[] ExcludeFiles;
		public string[] IncludeFiles;
		public string FileSizeMin;
		public string FileSizeMax;
		public string SearchString;
		/// <summary>
		/// 0 disables the bound. Values 1 to 4 index UnitConvert.
		/// </summary>
		public int FileSizeMinUnit;
		public int FileSizeMaxUnit;
		
		// This is the Form that opend this Form because this Form must
		// call a Method of that Form
		public MainForm MyParentForm;
		
		// 1   Byte
		// 1024 Bytes in a KB
		// 1048576 Bytes in an MB
		// 1073741824 Bytes in a Gigabyte 
		public Dictionary<int,int> UnitConvert = new  Dictionary<int,int>  {{1,1}, {2,1024}, {3,1048576}, {4,1073741824}};
		
		public ResultForm() {
			InitializeComponent();
			SetText();
		}
		
		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException if the worker is already busy.
		/// </summary>
		public void StartWorker() {
			backgroundWorker1.RunWorkerAsync();
		}
		
		void BackgroundWorker1DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker worker = sender as BackgroundWorker;
			StartSearch(worker, e);
		}
		
		/// <summary>
		/// Runs on the UI thread. Each matching path becomes one line, and Button2Click reads these
		/// lines back as paths.
		/// </summary>
		void BackgroundWorker1ProgressChanged(object sender, ProgressChangedEventArgs e) {
			progressBar1.Value = e.ProgressPercentage;
			if (e.UserState != null)
				textBox1.Text += (string)e.UserState + "\r\n";
		}
		
		/// <summary>
		/// StartSearch catches exceptions inside its own try, so e.Error only carries failures
		/// outside it.
		/// </summary>
		void BackgroundWorker1RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (e.Error != null) {
				MessageBox.Show(e.Error.Message);
			}
			
			// make the Search Button Visible again on the Main Window
			MyParentForm.EnableSearchButton();
			
			// Disable the current Abort Button
			button1.Enabled = false;
			
			// Activate button for open the files the has been found
			button2.Enabled = true;
		}
		
		#region Methods
		/// <summary>
		/// Works in two passes: collect candidates by size and name, then read contents. Progress
		/// counts only the second pass.
		/// </summary>
		void StartSearch(BackgroundWorker worker, DoWorkEventArgs e) {
			bool exclude_this_file = false;
			bool include_this_file = false;
			List<FileInfo> search_files = new List<FileInfo>();
			
			if (File.Exists(Environment.GetEnvironmentVariable("USERPROFILE") + Path.DirectorySeparatorChar + "InsideSearch" + Path.DirectorySeparatorChar + "Ergebnis.txt"))
				File.Delete(Environment.GetEnvironmentVariable("USERPROFILE") + Path.DirectorySeparatorChar + "InsideSearch" + Path.DirectorySeparatorChar + "Ergebnis.txt");
				
			try {
				// Create a string and make sure all Strings are trimmed
				// and also make sure that is doesn'T exist twice
				StringArray sa = new StringArray();
				// Entries are trimmed, blanks dropped and duplicates skipped, e.g. {" bin", "bin",
				// ""} becomes {"bin"}.
				foreach(string directory in ExcludeDirectories) {
					if (directory.Trim().Length > 0)
						if (!sa.Contains(directory.Trim()))
							sa.Add(directory.Trim());
				}
					
				List<DirectoryInfo> directory_list = MyDirectory.GetDirectories(StartDirectory, sa, true);
				
				FileInfo[] fis = null;
				foreach(DirectoryInfo dir in directory_list) {
					if (worker.CancellationPending)
						break;
						
					// A directory whose files cannot be listed is skipped silently.
					try {
						fis = dir.GetFiles();
					}
					catch (Exception) {
						continue;
					}
					
					foreach(FileInfo fi in fis) {
						if (worker.CancellationPending)
							break;
						
						// Check File Size
						// If File Size is not between the minimum and maximum of the file size
						// we don't have to continue this iteration and can jump to next item
						
						if (FileSizeMinUnit > 0)
							if (fi.Length < ((long)UnitConvert[FileSizeMinUnit] * Convert.ToInt32(FileSizeMin)))
								continue;
						// Both bounds are inclusive. Unit 4 with "2" gives 1073741824 * 2 =
						// 2147483648, which exceeds int, hence the long cast.
						if (FileSizeMaxUnit > 0) 
							if (fi.Length > ((long)UnitConvert[FileSizeMaxUnit] * Convert.ToInt32(FileSizeMax)))
								continue;
						
						// Check if the current file is included in the file search
						// an only continue to add this files to the searchstring when
						// there the file is inclued in the included files and not 
						// part of the excluded files
						if (IncludeFiles.Length > 0) {
							// Matching is a case-sensitive substring test: ".cs" also matches
							// "a.csproj", and an empty entry matches every name.
							foreach(string s in IncludeFiles) {
								if ( fi.Name.Contains(s) ) {
									include_this_file = true;
									break;
								}
							}
						} else { include_this_file = true; }
						
						if (ExcludeFiles.Length > 0) {
							foreach(string s in ExcludeFiles) {
								if ( fi.Name.Contains(s) ) {
									exclude_this_file = true;
									break;
								}
							}			
						}
						
						// Exclusion wins over inclusion.
						if (include_this_file && !exclude_this_file)
							search_files.Add(fi);
						
						// Reset the 2 Check attributes
						include_this_file = false;
						// The flags live outside the loop, so without this reset one match would
						// carry over to later files.
						exclude_this_file = false;
					}
				}
				
				// search in all found files
				int counter = 0;
				int found_counter = 0;
				int work_percentage = 0;
				foreach(FileInfo fi in search_files) {
					if (worker.CancellationPending)
						break;
					
					try {
						// Empty files are skipped without being read.
						if (fi.Length > 0) {
							if (MyFile.GetContent(fi.FullName).Contains(SearchString)) {
								// Reuses the previous percentage, so this report only adds the
								// path.
								worker.ReportProgress(work_percentage, fi.FullName);
								found_counter++;
							}
						}
					} catch (Exception) {
					}
					
					counter++;
					// The float cast avoids integer division. With 3 of 8 files, 37.5 rounds to
					// 38.
					work_percentage = Convert.ToInt32((float)counter / search_files.Count * 100);
					worker.ReportProgress(work_percentage);
				}
				
				// Also reached after cancellation or with no candidates. The loop never divides
				// when the list is empty.
				worker.ReportProgress(100);
			} catch(Exception ex) {
				MessageBox.Show(ex.Message + " - " + Environment.NewLine + " - " + ex.StackTrace);
			}
		}
		#endregion
		
		/// <summary>
		/// CancelAsync only sets a flag. The search stops at its next CancellationPending check.
		/// </summary>
		void ResultFormFormClosing(object sender, FormClosingEventArgs e) {
			// Cancel the Search in case somebody Hits the X (close) Button in the upper right corner
			this.backgroundWorker1.CancelAsync();
			
			// make the Search Button Visible again on the Main Window
			MyParentForm.EnableSearchButton();
			
			// Disable the current Abort Button
			button1.Enabled = false;

			// Activate button for open the files the has been found
			button2.Enabled = true;
		}
		
		void Button1Click(object sender, EventArgs e) {
			// A user wants to Cancel the Background Worker
			backgroundWorker1.CancelAsync();
			
			// make the Search Button Visible again on the Main Window
			MyParentForm.EnableSearchButton();
			
			// Disable the current Abort Button
			button1.Enabled = false;
			
			// Activate button for open the files the has been found
			button2.Enabled = true;
		}
		
		void Button2Click(object sender, EventArgs e) {
			// %file% is replaced with each listed path, so without it no file would be passed.
			if (!File.Exists(Config.OpenPorgram) || (!Config.OpenProgramParams.Contains("%file%"))) {
				MessageBox.Show(Lng.GetValue("ResultOpenFilesFoundError"), Lng.GetValue("ResultError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
				return;
			}
			
			// The first start waits 1000 ms, later ones 200 ms. The form is blocked during each
			// wait.
			int wait_time = 1000;
			// Every non-empty line counts as a path, including text typed into the box.
			foreach(string file in this.textBox1.Lines) {
				if (file.Length > 0) {
					MyProcess.StartProcess(Config.OpenPorgram, Config.OpenProgramParams.Replace("%file%", file), true);
					System.Threading.Thread.Sleep(wait_time);
					wait_time=200;
				}
			}
		}
		
		public void SetText() {
			label1.Text   = Lng.GetValue("ResultProgress");
			button1.Text  = Lng.GetValue("ResultAbort");
			button2.Text  = Lng.GetValue("ResultOpenFilesFound");
		}
	}
}
