using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// The information line in the bottom panel of every test page: the program's title and version.
    /// </summary>
    public class ejet_form_information : UserControl
    {
        public ejet_form_information()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = Program.AssemblyTitleName + " " + Program.AssemblyFileVersion;
            Controls.Add(label);
        }
    }
}
