using System.Windows.Forms;

namespace PriviTo
{
    public class Code : Form
    {
    }
}
