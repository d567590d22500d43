using System.Windows.Forms;
using NorteVel;
using Xunit;

public class StartTests
{
    [Fact]
    public void DemoStartShowsOnlyTheDemoTest()
    {
        Ui.ResetDatabase();
        Ui.Run(() =>
        {
            Program.IsRunDemo = true;
            var f = MainForm.Instance;
            MainForm.Instance.Show();
            MainForm.Instance.UpdateMode();
        });
        Assert.Equal("MivoZa CDCA Software", Ui.Run(() => MainForm.Instance.Text));
    }
}
