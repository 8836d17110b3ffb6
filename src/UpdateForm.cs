/*
 * Checks a text file at an address for a newer program version and shows the outcome in this
 * window. CheckForUpdate reads the file, compares its first line with the running assembly's
 * version and fills the labels through SetText. Only when the version is newer does it keep the
 * two addresses that the download and what-is-new buttons later start.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DE.Oneshell.Diagnostics;

namespace InsideSearch
{
	public partial class UpdateForm : Form
	{
		string download_url;
		string what_is_new_url;
		
		public UpdateForm() {
			InitializeComponent();
		}
		
		/// <summary>
		/// The update file holds the newest version on its first line, the download address on
		/// its second and the address of what is new on its third.
		/// </summary>
		public void CheckForUpdate(string url) {
			try {
				// Any failure from here on shows the error text: a failed read, a first line that
				// Version cannot parse, or fewer than three lines.
				string[] lines = Program.GetUrlResponse(url).Split(new string[] { "\r\n" }, StringSplitOptions.None);
				Version version = new Version(lines[0]);
				if (version > Assembly.GetExecutingAssembly().GetName().Version) {
					// These fields are set only here, so Button1Click and Button2Click open the
					// addresses from the last check that found a newer version.
					download_url = lines[1];
					what_is_new_url = lines[2];
					SetText(string.Format(Lng.GetValue("UpdateInformationNew"), version), "UpdateExtendedInformationNew", "UpdateAbort");
					button1.Visible = true;
					button2.Visible = true;
				} else {
					SetText(Lng.GetValue("UpdateInformationNotNew"), "UpdateExtendedInformationNotNew", "UpdateOk");
				}
			} catch (Exception) {
				SetText(Lng.GetValue("UpdateInformationError"), "UpdateExtendedInformationError", "UpdateOk");
			}
		}
		
		void Button1Click(object sender, EventArgs e) {
			MyProcess.StartProcess(download_url, "", true);
		}
		
		void Button2Click(object sender, EventArgs e) {
			MyProcess.StartProcess(what_is_new_url, "", true);
		}
		
		void Button3Click(object sender, EventArgs e) {
			Close();
		}
		
		/// <summary>
		/// The first argument is text that is already resolved, while the other two are keys looked
		/// up through Lng, as are the title and the two fixed button captions.
		/// </summary>
		void SetText(string information, string extended_information_key, string close_key) {
			this.Text    = Lng.GetValue("UpdateTitle");
			label1.Text  = information;
			label2.Text  = Lng.GetValue(extended_information_key);
			button1.Text = Lng.GetValue("UpdateDownload");
			button2.Text = Lng.GetValue("UpdateWhatIsNew");
			button3.Text = Lng.GetValue(close_key);
		}
	}
}
