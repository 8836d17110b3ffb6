/*
 * Fills the settings window and presses OK or abort, then reads the stored settings back. It also
 * has the result window start a shell script once for each listed file, and the script appends its
 * argument to a file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InsideSearch.Tests
{
	[Collection("Program")]
	public class SettingsTests
	{
		readonly StartedProgram program;
		
		public SettingsTests(StartedProgram program) {
			this.program = program;
		}
		
		static SettingsForm Fill(string program_file, string parameters, string directory) {
			SettingsForm settings_form = new SettingsForm();
			Forms.Get<TextBox>(settings_form, "textBox1").Text = program_file;
			Forms.Get<TextBox>(settings_form, "textBox2").Text = parameters;
			Forms.Get<TextBox>(settings_form, "textBox3").Text = directory;
			return settings_form;
		}
		
		[Fact]
		public void OkStoresTheSettingsAndAbortChangesNothing() {
			// Button3Click stores the values, and the next line presses Button4Click, which must
			// leave them unchanged.
			Forms.Click(Fill("/bin/sh", "-e \"%file%\"", "/tmp/parameters"), "Button3Click");
			Forms.Click(Fill("/bin/ls", "%file%", "/tmp/other"), "Button4Click");
			
			// The values are cleared first, so the assertions below can only pass if Read takes
			// them from the file.
			Config.OpenPorgram = Config.OpenProgramParams = Config.SearchConfigDirectory = null;
			Config.Read();
			Assert.Equal("/bin/sh", Config.OpenPorgram);
			Assert.Equal("-e \"%file%\"", Config.OpenProgramParams);
			Assert.Equal("/tmp/parameters", Config.SearchConfigDirectory);
			// A new settings window starts with the stored values.
			SettingsForm shown_again = new SettingsForm();
			Assert.Equal("/bin/sh", Forms.Get<TextBox>(shown_again, "textBox1").Text);
		}
		
		[Fact]
		public void OpenFilesFoundStartsTheProgramOnceForEachListedFile() {
			string script = Path.Combine(program.Folder, "open.sh");
			string opened = Path.Combine(program.Folder, "opened.txt");
			File.WriteAllText(script, "echo \"$1\" >> " + opened + "\n");
			Config.OpenPorgram = "/bin/sh";
			// %file% stands for each listed path, so the script receives a single path as $1.
			Config.OpenProgramParams = script + " %file%";
			ResultForm result_form = new ResultForm();
			// The trailing line break leaves an empty last line, which must not start the program,
			// so exactly two lines are expected.
			Forms.Get<TextBox>(result_form, "textBox1").Text = "/found/a.txt\r\n/found/b.txt\r\n";
			
			Forms.Click(result_form, "Button2Click");
			// The program starts without being waited for, so the test polls until both lines have
			// arrived.
			Forms.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2);
			
			Assert.Equal(new[] { "/found/a.txt", "/found/b.txt" }, File.ReadAllLines(opened));
		}
	}
}
