using System.Windows.Forms;

namespace NorteVel
{
    public class ejet_form_DataImport : Form
    {
    }
}
