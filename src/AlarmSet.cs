using System.Windows.Forms;

namespace PriviTo
{
    public class AlarmSet : Form
    {
    }
}
