// Stand-in for DE.Oneshell.Diagnostics.MyProcess of the helper library DE.Oneshell, which no
// registry serves: only the member that the program calls.
using System.Diagnostics;

namespace DE.Oneshell.Diagnostics
{
	public static class MyProcess
	{
		/// <summary>
		/// Starts the program with those arguments and returns without waiting for it.
		/// </summary>
		public static void StartProcess(string fileName, string arguments, bool useShellExecute) {
			ProcessStartInfo start_info = new ProcessStartInfo(fileName, arguments);
			start_info.UseShellExecute = useShellExecute;
			Process.Start(start_info);
		}
	}
}
