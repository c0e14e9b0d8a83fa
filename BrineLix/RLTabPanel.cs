using System.Windows.Forms;

namespace BrineLix
{
	/// <summary>
	/// Panel shown by RLTabControl when the button whose VerticalText equals ButtonText is clicked.
	/// </summary>
	public class RLTabPanel : Panel
	{
		public string ButtonText { get; set; }
	}
}
