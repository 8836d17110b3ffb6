// Stand-in for DE.Oneshell.Collections.Generic.StringArray of the helper library DE.Oneshell,
// which no registry serves: a list of strings with Add and Contains.
using System.Collections.Generic;

namespace DE.Oneshell.Collections.Generic
{
	public class StringArray : List<string>
	{
	}
}
