using System.IO.Ports;
using System.Windows.Forms;

namespace DDC_cofigurator_control_software
{
    public partial class Form1 : Form
    {
    }
}
