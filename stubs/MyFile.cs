// Stand-in for DE.Oneshell.IO.MyFile of the helper library DE.Oneshell, which no registry serves:
// only the member that the program calls.
using System.IO;

namespace DE.Oneshell.IO
{
	public static class MyFile
	{
		public static string GetContent(string path) {
			return File.ReadAllText(path);
		}
	}
}
