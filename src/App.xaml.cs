using System.Text;
using System.Windows;

namespace TKD_OP
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // ExcelDataReader needs the code-page encodings to read .xls and .csv files.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }
    }
}
