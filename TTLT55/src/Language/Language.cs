using System.Resources;
using System.Windows.Forms;

namespace Language
{
	/// <summary>
	/// Base form of the program's windows: reads their texts from the program's string resource.
	/// </summary>
	public class Language : Form
	{
		private static readonly ResourceManager Strings = new ResourceManager("Language.Strings", typeof(Language).Assembly);

		/// <summary>Returns the text stored for the key, or an empty string for a key the resource lacks.</summary>
		public string ReadResourceElement(string key)
		{
			return "" + Strings.GetString(key);
		}
	}
}
