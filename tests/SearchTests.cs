/*
 * Builds a file tree in a temporary folder and runs searches the way a user would: it fills the
 * main window, clicks Start search, pumps messages until the button is enabled again and reads the
 * paths from the newest result window. Each test sets up its own tree and checks one filter rule,
 * namely directory exclusion, include and exclude lists, and size bounds.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace InsideSearch.Tests
{
	[Collection("Program")]
	public class SearchTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own folder, which
		/// Dispose deletes.
		/// </summary>
		readonly string tree = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly MainForm main_form = new MainForm();
		
		public SearchTests() {
			// Lets work posted through the current SynchronizationContext run on this thread while
			// WaitFor pumps messages.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		}
		
		public void Dispose() {
			// ToArray copies the list first, because disposing a form removes it from OpenForms
			// during the loop.
			foreach(Form form in Application.OpenForms.Cast<Form>().ToArray())
				form.Dispose();
			main_form.Dispose();
			Directory.Delete(tree, true);
		}
		
		void Write(string file, string text) {
			string path = Path.Combine(tree, file);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
		}
		
		/// <summary>
		/// Fills the main window's fields, presses "Start search" and returns the files that the
		/// result window lists once the search has ended.
		/// </summary>
		string[] Search(string exclude_directories, string include_files, string exclude_files, string size_min, string unit_min, string size_max, string unit_max) {
			Forms.Get<TextBox>(main_form, "textBox1").Text = tree;
			Forms.Get<TextBox>(main_form, "textBox2").Text = exclude_directories;
			Forms.Get<TextBox>(main_form, "textBox3").Text = include_files;
			Forms.Get<TextBox>(main_form, "textBox4").Text = exclude_files;
			Forms.Get<TextBox>(main_form, "textBox5").Text = size_min;
			Forms.Get<ComboBox>(main_form, "comboBox1").SelectedItem = unit_min;
			Forms.Get<TextBox>(main_form, "textBox6").Text = size_max;
			Forms.Get<ComboBox>(main_form, "comboBox2").SelectedItem = unit_max;
			Forms.Get<TextBox>(main_form, "textBox7").Text = "needle";
			Button search_button = Forms.Get<Button>(main_form, "button2");
			
			Forms.Click(main_form, "Button2Click");
			// A button that is disabled right after the click shows that the search keeps running
			// after the handler returns.
			Assert.False(search_button.Enabled);
			Forms.WaitFor(() => search_button.Enabled);
			Assert.True(search_button.Enabled);
			
			// Last picks the result window that this search opened, since the earlier ones are
			// still open.
			ResultForm result_form = Application.OpenForms.OfType<ResultForm>().Last();
			Assert.Equal(100, Forms.Get<ProgressBar>(result_form, "progressBar1").Value);
			// Each path loses the tree folder and its separator, and empty lines are dropped so
			// the result can be compared with relative names.
			return Forms.Get<TextBox>(result_form, "textBox1").Lines
				.Where(line => line.Length > 0).Select(line => line.Substring(tree.Length + 1)).OrderBy(line => line).ToArray();
		}
		
		[Fact]
		public void StartSearchListsTheFilesThatHoldTheKeyword() {
			Write("a.txt", "a needle");
			Write(Path.Combine("sub", "b.log"), "needle");
			Write(Path.Combine("sub", "c.txt"), "hay");
			Write(Path.Combine("bin", "d.txt"), "needle");
			Write("e.bak", "needle");
			Write("f.txt", "needle" + new string('x', 2000));
			Write("g.md", "needle");
			
			// Only a.txt and sub/b.log pass. c.txt lacks the keyword, bin is excluded, e.bak is
			// excluded, g.md is not included, and f.txt has 2006 bytes, above 1 KB = 1024. The
			// blank lines in the lists are ignored.
			string[] found = Search("bin\r\n\r\n", ".txt\r\n.log\r\n", ".bak", "", "", "1", "KB");
			
			Assert.Equal(new[] { "a.txt", Path.Combine("sub", "b.log") }, found);
		}
		
		[Fact]
		public void AnExcludedDirectoryIsSkippedWithEverythingBelowIt() {
			Write(Path.Combine("skip", "a.txt"), "needle");
			Write(Path.Combine("skip", "deeper", "b.txt"), "needle");
			Write(Path.Combine("skipped", "c.txt"), "needle");
			Write(Path.Combine("sub", "skip", "d.txt"), "needle");
			
			// Exclusion matches whole directory names at any depth, so skip and sub/skip drop out
			// but skipped stays.
			Assert.Equal(new[] { Path.Combine("skipped", "c.txt") }, Search("skip", "", "", "", "", "", ""));
		}
		
		[Fact]
		public void ExclusionWinsOverInclusion() {
			Write("a.txt", "needle");
			Write("a.txt.bak", "needle");
			
			// a.txt.bak matches both lists, and being excluded wins.
			Assert.Equal(new[] { "a.txt" }, Search("", ".txt", ".bak", "", "", "", ""));
		}
		
		[Fact]
		public void BothSizeBoundsAreInclusive() {
			// The keyword takes 6 ASCII bytes, so the files have 1023, 1024, 2048 and 2049 bytes;
			// only 1024 and 2048 lie within 1 KB to 2 KB.
			Write("below.txt", "needle" + new string('x', 1024 - 7));
			Write("min.txt", "needle" + new string('x', 1024 - 6));
			Write("max.txt", "needle" + new string('x', 2048 - 6));
			Write("above.txt", "needle" + new string('x', 2048 - 5));
			
			Assert.Equal(new[] { "max.txt", "min.txt" }, Search("", "", "", "1", "KB", "2", "KB"));
		}
	}
}
