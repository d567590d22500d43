using System.Windows.Forms;

namespace NorteVel
{
    public class ejet_form_Interior_TestOnly : Form
    {
    }
}
