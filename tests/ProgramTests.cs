using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DE.Oneshell;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InsideSearch.Tests
{
	/// <summary>
	/// The program as Program.Main starts it, once for all tests (Lng.Load may run once a
	/// process), on a temporary settings folder whose Config.xml names a language file that is
	/// missing.
	/// </summary>
	public class StartedProgram
	{
		public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		public readonly string LanguageAfterStart;
		public readonly string FileTextAfterStart;
		
		public StartedProgram() {
			Environment.SetEnvironmentVariable("USERPROFILE", Folder);
			Root.ProductName = "InsideSearch";
			Root.SettingsDirectory = Root.LanguageDirectory = new DirectoryInfo(Path.Combine(Folder, "settings"));
			Root.SettingsDirectory.Create();
			Config.Language = "lng_Missing";
			Config.CreateNew();
			
			Config.Load();
			Lng.Load();
			LanguageAfterStart = Config.Language;
			FileTextAfterStart = Lng.GetValue("MainFile");
		}
	}
	
	[CollectionDefinition("Program")]
	public class ProgramCollection : ICollectionFixture<StartedProgram>
	{
	}
	
	/// <summary>
	/// Reaches the windows' controls and handlers, which are private as the designer makes them.
	/// </summary>
	static class Forms
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		
		public static T Get<T>(object form, string field) {
			return (T)form.GetType().GetField(field, Members).GetValue(form);
		}
		
		public static void Call(object form, string method, params object[] arguments) {
			form.GetType().GetMethod(method, Members).Invoke(form, arguments);
		}
		
		public static void Click(object form, string handler) {
			Call(form, handler, null, EventArgs.Empty);
		}
		
		/// <summary>
		/// Runs the window messages until done, ten seconds at most.
		/// </summary>
		public static void WaitFor(Func<bool> done) {
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < end) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}
	}
	
	[Collection("Program")]
	public class StartTests
	{
		readonly StartedProgram program;
		
		public StartTests(StartedProgram program) {
			this.program = program;
		}
		
		[Fact]
		public void FirstStartWritesSettingsAndFallsBackToGerman() {
			Assert.Equal("lng_German", program.LanguageAfterStart);
			Assert.Equal("Datei", program.FileTextAfterStart);
			Assert.True(File.Exists(Path.Combine(Root.LanguageDirectory.FullName, "lng_German.xml")));
			Assert.True(File.Exists(Path.Combine(Root.LanguageDirectory.FullName, "lng_English.xml")));
			
			string config_file = Path.Combine(Root.SettingsDirectory.FullName, "Config.xml");
			File.Delete(config_file);
			Config.Load();
			Assert.Contains("<Language>lng_German</Language>", File.ReadAllText(config_file));
			Assert.Equal(Path.Combine(program.Folder, "InsideSearch"), Config.SearchConfigDirectory);
			
			// A save that failed can leave Config.xml empty; the next start gets the defaults too.
			File.WriteAllText(config_file, "");
			Config.SearchConfigDirectory = string.Empty;
			Config.Load();
			Assert.Contains("<Language>lng_German</Language>", File.ReadAllText(config_file));
			Assert.Equal(Path.Combine(program.Folder, "InsideSearch"), Config.SearchConfigDirectory);
		}
	}
}
