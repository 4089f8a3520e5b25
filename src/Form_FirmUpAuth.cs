using System.Windows.Forms;

namespace TorneNia
{
    //固件更新前由用户确认：确定或取消即为DialogResult
    public partial class Form_FirmUpAuth : Form
    {
        public Form_FirmUpAuth(string ip, int type)
        {
            InitializeComponent();
            label_Message.Text = "即将更新设备 " + ip + " 的固件。\r\n更新期间设备停止运行，PLC与网络之间的通讯中断。\r\n更新过程中请勿断开设备电源！\r\n\r\n确定开始更新？";
        }
    }
}
