using System.Windows.Forms;

namespace TorneNia
{
    //联系我们：公司名称与程序名称
    public partial class Form_Help : Form
    {
        public Form_Help()
        {
            InitializeComponent();
        }
    }
}
