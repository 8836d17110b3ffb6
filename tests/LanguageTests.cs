/*
 * Drives the main window's language menu through reflection and checks that a choice relabels the
 * controls and is saved in Config.xml.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DE.Oneshell;
using Xunit;

namespace InsideSearch.Tests
{
	[Collection("Program")]
	public class LanguageTests
	{
		/// <summary>
		/// Picks the menu item by its Tag, the language file name, and calls the private click
		/// handler directly.
		/// </summary>
		static void Choose(MainForm main_form, string language) {
			ToolStripMenuItem language_menu = Forms.Get<ToolStripMenuItem>(main_form, "languageToolStripMenuItem");
			ToolStripMenuItem item = language_menu.DropDownItems.Cast<ToolStripMenuItem>().Single(i => (string)i.Tag == language);
			Forms.Call(main_form, "LanguageMenuItemClick", item, EventArgs.Empty);
			Assert.True(item.Checked);
		}
		
		[Fact]
		public void ChoosingALanguageRelabelsTheWindowAndIsKept() {
			using (MainForm main_form = new MainForm()) {
				main_form.Show();
				ToolStripMenuItem language_menu = Forms.Get<ToolStripMenuItem>(main_form, "languageToolStripMenuItem");
				// Sorted so that the check does not depend on menu order; two entries stand for
				// the two language files written at start.
				Assert.Equal(new[] { "Deutsch", "English" }, language_menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Text).OrderBy(t => t));
				
				Choose(main_form, "lng_English");
				Assert.Equal("Start search", Forms.Get<Button>(main_form, "button2").Text);
				// The choice must already be in Config.xml right after the click.
				Assert.Contains("<Language>lng_English</Language>", File.ReadAllText(Path.Combine(Root.SettingsDirectory.FullName, "Config.xml")));
				
				Choose(main_form, "lng_German");
				Assert.Equal("Suche starten", Forms.Get<Button>(main_form, "button2").Text);
			}
		}
	}
}
