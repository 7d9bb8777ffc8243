using System.Windows.Forms;

namespace PriviTo
{
    public class RealBar : Form
    {
    }
}
