// TEMPORARY: plain forms with their callers' constructors; each is replaced by its real form.
using System.Windows.Forms;
namespace TorneNia
{
    public class Form_Test : Form { public Form_Test() { } public Form_Test(string mode, string ip, string localIP) { } }
    public class FormS7_Test : Form { public FormS7_Test(string ip, string mode) { } }
    public class Form_Help : Form { }
    public class Form_FirmUpAuth : Form { public Form_FirmUpAuth(string ip, int type) { } }
    public class Form_FirmUp : Form { public Form_FirmUp(string ip, int type) { } }
}
