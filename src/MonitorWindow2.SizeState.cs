using System.Media;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Point = System.Windows.Point;
using Image = System.Windows.Controls.Image;

namespace TKD_OP
{
    /// <summary>
    /// MonitorWindow2.xaml에 대한 상호 작용 논리
    /// </summary>
    // 윈도우 조작
    public partial class MonitorWindow2 : Window
    {
        /// <summary>
        /// Setting these fields does not resize the window itself.
        /// </summary>
        public int normalWidth;                     //윈도우 보통 크기
        public int normalHeight;                    //윈도우 보통 크기
        /// <summary>
        /// Kept as text, so compare with strings like "1", not numbers.
        /// </summary>
        public string monitorState = "1";           //현재 상태
    }
}
