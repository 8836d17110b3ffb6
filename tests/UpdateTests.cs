using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InsideSearch.Tests
{
	[Collection("Program")]
	public class UpdateTests
	{
		readonly StartedProgram program;
		
		public UpdateTests(StartedProgram program) {
			this.program = program;
		}
		
		UpdateForm CheckForUpdate(string newest_version) {
			string file = Path.Combine(program.Folder, "update.txt");
			File.WriteAllText(file, newest_version + "\nhttp://localhost/download\nhttp://localhost/new\n");
			UpdateForm update_form = new UpdateForm();
			update_form.Show();
			update_form.CheckForUpdate(new Uri(file).AbsoluteUri);
			return update_form;
		}
		
		[Fact]
		public void ANewerVersionIsOffered() {
			using (UpdateForm update_form = CheckForUpdate("1.0.1")) {
				Assert.Contains("1.0.1", Forms.Get<Label>(update_form, "label1").Text);
				Assert.True(Forms.Get<Button>(update_form, "button1").Visible);
			}
		}
		
		[Fact]
		public void TheOwnVersionIsUpToDateAndAnUnreadableFileIsAnError() {
			using (UpdateForm update_form = CheckForUpdate("1.0.0.0")) {
				Assert.Equal(Lng.GetValue("UpdateInformationNotNew"), Forms.Get<Label>(update_form, "label1").Text);
				Assert.False(Forms.Get<Button>(update_form, "button1").Visible);
				
				update_form.CheckForUpdate(new Uri(Path.Combine(program.Folder, "missing.txt")).AbsoluteUri);
				Assert.Equal(Lng.GetValue("UpdateInformationError"), Forms.Get<Label>(update_form, "label1").Text);
			}
		}
	}
}
