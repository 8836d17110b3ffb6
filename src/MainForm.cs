/*
 * Main window that collects search parameters and runs each search in its own result window. On
 * construction it fills both unit lists from SearchConfig.UnitConvert, registers itself as
 * Program.MainForm and translates its texts. Once loaded, it asks Program.SetLanguages to add the
 * Language menu entries through myDelegateAddLanguage. The search button checks the start
 * directory and search term, copies every field into a new ResultForm and starts its worker; the
 * button stays disabled until EnableSearchButton is called. Parameter sets round-trip through
 * SearchConfig: Save copies the fields into it and writes a file, and Open reads a file and copies
 * it back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using DE.Oneshell;

namespace InsideSearch
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Signature of the callback that adds one language entry; the key goes into the item's Tag
		/// and the name is the shown text.
		/// </summary>
		public delegate void AddLanguage(string key, string name);
		
		// Program.SetLanguages invokes this once for each language file
		public AddLanguage myDelegateAddLanguage;
		
		public MainForm() {
			InitializeComponent();
			// Both lists get the same unit keys in the dictionary's enumeration order, and
			// Button2Click looks the selected text up in that same dictionary, so every item shown
			// is a valid key.
			foreach(string unit in SearchConfig.UnitConvert.Keys) {
				comboBox1.Items.Add(unit);
				comboBox2.Items.Add(unit);
			}
			// Selecting the first unit keeps each combo's Text non-empty before the user picks
			// anything.
			comboBox1.SelectedIndex = 0;
			comboBox2.SelectedIndex = 0;
			myDelegateAddLanguage = new AddLanguage(AddLanguageMenuItem);
			Program.MainForm = this;
			// Overwrites the German designer texts with the values of the current language.
			SetText();
		}
		
		void MainFormLoad(object sender, EventArgs e) {
			// Program.SetLanguages calls Invoke, which needs the handle that exists from here on
			Program.SetLanguages();
		}
		
		/// <summary>
		/// The key is the file name without ".xml", the form of Config.Language.
		/// </summary>
		void AddLanguageMenuItem(string key, string name) {
			ToolStripMenuItem item = new ToolStripMenuItem(name);
			item.Tag = key;
			// The entry for the language in use starts checked.
			item.Checked = (key == Config.Language);
			item.Click += new EventHandler(this.LanguageMenuItemClick);
			languageToolStripMenuItem.DropDownItems.Add(item);
		}
		
		void LanguageMenuItemClick(object sender, EventArgs e) {
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// Stores the chosen key and persists it, then reloads the strings; SetText comes after
			// ReadLng so the labels get the new values.
			Config.Language = (string)item.Tag;
			Config.CreateNew();
			Lng.ReadLng();
			SetText();
			// Moves the check mark to the clicked entry and clears it on every other entry.
			foreach(ToolStripMenuItem language in languageToolStripMenuItem.DropDownItems)
				language.Checked = (language == item);
		}
		
		public void EnableSearchButton() {
			button2.Enabled = true;
		}
		
		void Button1Click(object sender, EventArgs e) {
			// Browsing starts at the current text, and the field changes only on OK, so Cancel
			// keeps the old path.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = textBox1.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBox1.Text = dialog.SelectedPath;
		}
		
		void Button2Click(object sender, EventArgs e) {
			// Only an empty field is rejected here; a path of spaces passes this check.
			if (textBox1.Text.Length == 0) {
				MessageBox.Show(Lng.GetValue("MainEnterAStartingDirectory"), Lng.GetValue("MainHint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (textBox7.Text.Length == 0) {
				MessageBox.Show(Lng.GetValue("MainEnterASearchTerm"), Lng.GetValue("MainHint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// The result window turns the button on again when the search ends or is aborted
			button2.Enabled = false;
			
			// A new window is created for each search rather than reusing an earlier one.
			ResultForm result_form = new ResultForm();
			result_form.Text = Lng.GetValue("ResultSearchResultOf") + " " + textBox7.Text;
			result_form.StartDirectory = textBox1.Text;
			result_form.ExcludeDirectories = GetEntries(textBox2);
			result_form.IncludeFiles = GetEntries(textBox3);
			result_form.ExcludeFiles = GetEntries(textBox4);
			// Sizes go over as typed text; only the unit is converted, by looking up the selected
			// key in UnitConvert.
			result_form.FileSizeMin = textBox5.Text;
			result_form.FileSizeMinUnit = SearchConfig.UnitConvert[comboBox1.Text];
			result_form.FileSizeMax = textBox6.Text;
			result_form.FileSizeMaxUnit = SearchConfig.UnitConvert[comboBox2.Text];
			result_form.SearchString = textBox7.Text;
			// Gives the result window a way back to this form, which it uses to re-enable the
			// search button.
			result_form.MyParentForm = this;
			result_form.Show();
			result_form.StartWorker();
		}
		
		/// <summary>
		/// One entry a line. Blank lines are left out, because an empty entry matches every file name.
		/// </summary>
		static string[] GetEntries(TextBox text_box) {
			List<string> entries = new List<string>();
			// Example: the lines "*.txt", "", "  " and " *.log" give ["*.txt", " *.log"]; only
			// whitespace lines are dropped, and kept lines are not trimmed.
			foreach(string line in text_box.Lines) {
				if (line.Trim().Length > 0)
					entries.Add(line);
			}
			return entries.ToArray();
		}
		
		void OpenToolStripMenuItemClick(object sender, EventArgs e) {
			OpenFileDialog dialog = new OpenFileDialog();
			// Both parameter-file dialogs start in the directory chosen in the settings window.
			dialog.InitialDirectory = Config.SearchConfigDirectory;
			dialog.Filter = "XML|*.xml";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				OpenSearchParameters(dialog.FileName);
		}
		
		void OpenSearchParameters(string file) {
			// ReadConfig has to run first, because the following lines copy the values it loaded
			// into SearchConfig.
			SearchConfig.ReadConfig(file);
			textBox1.Text = SearchConfig.StartDirectory;
			SetLines(textBox2, SearchConfig.ExcludeDirectories);
			SetLines(textBox3, SearchConfig.IncludeFiles);
			SetLines(textBox4, SearchConfig.ExcludeFiles);
			textBox5.Text = SearchConfig.FileSizeMin;
			// The unit is selected by its stored key text, the same text SaveSearchParameters
			// writes from the combo.
			comboBox1.SelectedItem = SearchConfig.FileSizeMinUnit;
			textBox6.Text = SearchConfig.FileSizeMax;
			comboBox2.SelectedItem = SearchConfig.FileSizeMaxUnit;
			textBox7.Text = SearchConfig.SearchString;
		}
		
		/// <summary>
		/// XML reads a line break back as "\n" alone, at which a TextBox on Windows does not break.
		/// </summary>
		static void SetLines(TextBox text_box, string text) {
			// Splitting on both "\r\n" and "\n" handles either ending; for example "a\nb" gives
			// two lines, and null gives one empty line.
			text_box.Lines = (text ?? "").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
		}
		
		void SaveToolStripMenuItemClick(object sender, EventArgs e) {
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = Config.SearchConfigDirectory;
			dialog.Filter = "XML|*.xml";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				SaveSearchParameters(dialog.FileName);
		}
		
		void SaveSearchParameters(string file) {
			SearchConfig.StartDirectory = textBox1.Text;
			// The lists are stored as raw multi-line text with blank lines kept; SetLines splits
			// them again on load, and GetEntries drops blank lines only when a search starts.
			SearchConfig.ExcludeDirectories = textBox2.Text;
			SearchConfig.IncludeFiles = textBox3.Text;
			SearchConfig.ExcludeFiles = textBox4.Text;
			SearchConfig.FileSizeMin = textBox5.Text;
			// The unit is saved as its display key, not as its converted value, so it can be
			// selected again on load.
			SearchConfig.FileSizeMinUnit = comboBox1.Text;
			SearchConfig.FileSizeMax = textBox6.Text;
			SearchConfig.FileSizeMaxUnit = comboBox2.Text;
			SearchConfig.SearchString = textBox7.Text;
			// Every field is copied before CreateNewConfig writes the file.
			SearchConfig.CreateNewConfig(file);
		}
		
		void CloseToolStripMenuItemClick(object sender, EventArgs e) {
			Close();
		}
		
		void SettingsToolStripMenuItemClick(object sender, EventArgs e) {
			// Opened modally, so the settings are saved or dropped before the main window is used
			// again.
			new SettingsForm().ShowDialog(this);
		}
		
		void UpdateToolStripMenuItemClick(object sender, EventArgs e) {
			UpdateForm update_form = new UpdateForm();
			// The check runs before the dialog opens, using the address from the UpdateUrl app
			// setting; AppSettings returns null if that key is missing.
			update_form.CheckForUpdate(ConfigurationManager.AppSettings["UpdateUrl"]);
			update_form.ShowDialog(this);
		}
		
		void AboutToolStripMenuItemClick(object sender, EventArgs e) {
			MessageBox.Show(Root.ProductName + " " + Assembly.GetExecutingAssembly().GetName().Version, string.Format(Lng.GetValue("InfoAbout"), Root.ProductName), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// Runs at construction and after each language switch; a new control gets translated only
		/// if a line for it is added here.
		/// </summary>
		public void SetText() {
			this.Text                      = Root.ProductName;
			fileToolStripMenuItem.Text     = Lng.GetValue("MainFile");
			openToolStripMenuItem.Text     = Lng.GetValue("MainOpen");
			saveToolStripMenuItem.Text     = Lng.GetValue("MainSave");
			closeToolStripMenuItem.Text    = Lng.GetValue("MainClose");
			extrasToolStripMenuItem.Text   = Lng.GetValue("MainExtras");
			settingsToolStripMenuItem.Text = Lng.GetValue("MainSettings");
			languageToolStripMenuItem.Text = Lng.GetValue("MainLanguage");
			helpToolStripMenuItem.Text     = Lng.GetValue("MainHelp");
			updateToolStripMenuItem.Text   = Lng.GetValue("MainUpdate");
			aboutToolStripMenuItem.Text    = string.Format(Lng.GetValue("MainAbout"), Root.ProductName);
			groupBox1.Text = Lng.GetValue("MainSearchParameters");
			button1.Text   = Lng.GetValue("MainSelectDirectory");
			label1.Text    = Lng.GetValue("MainExcludeDirectories");
			label2.Text    = Lng.GetValue("MainIncludeFiles");
			label3.Text    = Lng.GetValue("MainExcludeFiles");
			label4.Text    = Lng.GetValue("MainFileSize");
			label5.Text    = Lng.GetValue("MainFrom");
			label6.Text    = Lng.GetValue("MainTo");
			label7.Text    = Lng.GetValue("MainKeyword");
			groupBox2.Text = Lng.GetValue("MainAction");
			button2.Text   = Lng.GetValue("MainStartSearch");
		}
	}
}
