using System.Windows;
using System.Windows.Threading;

namespace TKD_OP
{
	/// <summary>
	/// MonitorWindow.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MonitorWindow : Window
	{
		/// <summary>
		/// Both size fields stay zero until something assigns them.
		/// </summary>
		public int normalWidth;
		public int normalHeight;
		/// <summary>
		/// Null until assigned.
		/// </summary>
		public string monitorState;
	}
}
