using System.Windows.Forms;

namespace TorneNia
{
    //全局搜索等待框，由MainForm在第二轮搜索结束后关闭
    public partial class Form_SearchWait : Form
    {
        public Form_SearchWait()
        {
            InitializeComponent();
        }
    }
}
