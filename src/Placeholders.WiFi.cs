// TEMPORARY: plain forms with their callers' constructors; each is replaced by its real form.
using System.Windows.Forms;
namespace TorneNia
{
    public delegate void WiFiAPMsgImport(string SSID, string Password, int AESType);
    public class Form_WiFiStaList : Form { public Form_WiFiStaList(string DeviceIP, string LocalIP) { } }
    public class Form_WiFiAPList : Form { public event WiFiAPMsgImport WiFiAPMsgImportEvent; public Form_WiFiAPList(string DeviceIP, string LocalIP) { } }
}
