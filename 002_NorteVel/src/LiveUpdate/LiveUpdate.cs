using System.Windows.Forms;

namespace LiveUpdate
{
    public delegate DialogResult PromptUpdateCallback(string version);
}
