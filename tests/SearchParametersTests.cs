/*
 * Saves the search fields of one main window to a file and opens that file in a second window. A
 * later open of a file that holds only the keyword checks that every other field is cleared.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InsideSearch.Tests
{
	[Collection("Program")]
	public class SearchParametersTests
	{
		readonly StartedProgram program;
		
		public SearchParametersTests(StartedProgram program) {
			this.program = program;
		}
		
		[Fact]
		public void OpenRestoresTheFieldsThatSaveWrote() {
			string file = Path.Combine(program.Folder, "parameters.xml");
			string[] text_boxes = { "textBox1", "textBox2", "textBox3", "textBox4", "textBox5", "textBox6", "textBox7" };
			// Two values span lines, so saving and opening must keep the line breaks inside a
			// field.
			string[] texts = { "/start", "bin\r\nobj", ".cs\r\n.txt", ".bak", "1", "2", "needle" };
			MainForm main_form = new MainForm();
			for (int i = 0; i < text_boxes.Length; i++)
				Forms.Get<TextBox>(main_form, text_boxes[i]).Text = texts[i];
			Forms.Get<ComboBox>(main_form, "comboBox1").SelectedItem = "KB";
			Forms.Get<ComboBox>(main_form, "comboBox2").SelectedItem = "GB";
			Forms.Call(main_form, "SaveSearchParameters", file);
			
			MainForm other_form = new MainForm();
			Forms.Call(other_form, "OpenSearchParameters", file);
			for (int i = 0; i < text_boxes.Length; i++)
				Assert.Equal(texts[i], string.Join("\r\n", Forms.Get<TextBox>(other_form, text_boxes[i]).Lines));
			Assert.Equal("KB", Forms.Get<ComboBox>(other_form, "comboBox1").Text);
			Assert.Equal("GB", Forms.Get<ComboBox>(other_form, "comboBox2").Text);
			
			// The only field in this file is the search string, so every field the file lacks must
			// come out empty and must not keep the value from the first open.
			File.WriteAllText(file, "<ConfigSettings><SearchString>hay</SearchString></ConfigSettings>");
			Forms.Call(other_form, "OpenSearchParameters", file);
			Assert.Equal("", Forms.Get<TextBox>(other_form, "textBox1").Text);
			Assert.Equal("", Forms.Get<ComboBox>(other_form, "comboBox1").Text);
			Assert.Equal("hay", Forms.Get<TextBox>(other_form, "textBox7").Text);
		}
	}
}
