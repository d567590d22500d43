// Stand-in for the program's installer (CDCA-Setup-<version>.exe) that the update server offers:
// LiveUpdate.ToolLiveUpdate downloads and starts it, then ends the program. It installs nothing,
// it only says which version it stands for. Built by Multichannel_ECG.csproj into stubs/updates,
// under the file name that update.txt gives.
class Setup
{
    static void Main()
    {
        System.Console.WriteLine("CDCA-Setup stand-in: version 1.0.1 would be installed here.");
    }
}
