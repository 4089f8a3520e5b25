// Stand-in for the IP address box of the outside control library DeltaCat.Net.Controls,
// which no package registry serves: a text box whose Value is the dotted address as text.
using System.Windows.Forms;

namespace DeltaCat.Net.Controls
{
    public class IPTextBox : TextBox
    {
        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
