/*
 * Modal dialog that edits three settings: the program and the parameters used to open files, and
 * the directory for saved search parameters. The fields are loaded from Config on construction. OK
 * writes them back and persists them with Config.CreateNew, while the abort button closes without
 * changing Config.
 */
using System;
using System.Windows.Forms;

namespace InsideSearch
{
	public partial class SettingsForm : Form
	{
		public SettingsForm() {
			InitializeComponent();
			SetText();
			// Loads the current values, so OK without edits writes them back unchanged.
			textBox1.Text = Config.OpenPorgram;
			textBox2.Text = Config.OpenProgramParams;
			textBox3.Text = Config.SearchConfigDirectory;
		}
		
		void Button1Click(object sender, EventArgs e) {
			OpenFileDialog dialog = new OpenFileDialog();
			// The current program path is preselected, and the field changes only on OK.
			dialog.FileName = textBox1.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBox1.Text = dialog.FileName;
		}
		
		void Button2Click(object sender, EventArgs e) {
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = textBox3.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBox3.Text = dialog.SelectedPath;
		}
		
		void Button3Click(object sender, EventArgs e) {
			// All three values are assigned before CreateNew, so the edits are persisted together.
			Config.OpenPorgram = textBox1.Text;
			Config.OpenProgramParams = textBox2.Text;
			Config.SearchConfigDirectory = textBox3.Text;
			Config.CreateNew();
			Close();
		}
		
		/// <summary>
		/// Closes without writing anything, leaving Config as it was.
		/// </summary>
		void Button4Click(object sender, EventArgs e) {
			Close();
		}
		
		public void SetText() {
			this.Text      = Lng.GetValue("SettingsSettings");
			groupBox1.Text = Lng.GetValue("SettingsOpenWith");
			label1.Text    = Lng.GetValue("SettingsProgram");
			button1.Text   = Lng.GetValue("SettingsSelectProgram");
			label2.Text    = Lng.GetValue("SettingsParameter");
			label3.Text    = Lng.GetValue("SettingsSaveSettings");
			button2.Text   = Lng.GetValue("SettingsSelectDirectory");
			button3.Text   = Lng.GetValue("SettingsOk");
			button4.Text   = Lng.GetValue("SettingsAbort");
		}
	}
}
