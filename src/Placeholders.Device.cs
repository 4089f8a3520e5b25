// TEMPORARY: plain forms with their callers' constructors; each is replaced by its real form.
using System.Windows.Forms;
namespace TorneNia
{
    public class Form_SetIP : Form { public Form_SetIP(string id, string ip, string mask, string gateway, string localIP) { } }
    public class Form_ParaConfig : Form { public Form_ParaConfig(string name, string id, string date, string version, string oem, string mode, string mac, string ip, string mask, string gateway, string localIP) { } }
    public class FormR_ParaConfig : Form { public FormR_ParaConfig(int MSID, string ip, string localIP) { } }
    public class FormGW_ParaConfig : Form { public FormGW_ParaConfig(string ip, string localIP) { } }
    public class FormGW_ParaConfig_Second : Form { public FormGW_ParaConfig_Second(string ip, string localIP) { } }
    public class Form_Diagnose : Form { public Form_Diagnose(string mode, string ip, string localIP) { } }
    public class FormR_Diagnose : Form { public FormR_Diagnose(int MSID, string ip, string localIP) { } }
    public class FormS7_Diagnose : Form { public FormS7_Diagnose(string mode, string ip, string localIP) { } }
    public class FormGW_Diagnose : Form { public FormGW_Diagnose(string ip, string localIP, string mode) { } }
}
