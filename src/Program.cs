using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static int Main()
    {
        if (Environment.GetEnvironmentVariable("MONO_HELP_VIEWER") == null)
        {
            // Mono opens Help.ShowHelp files with this program
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "xdg-open");
        }
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        AppController session = new AppController();
        int licenseMode = session.GetLicenseMode();
        if (licenseMode != 0 && !session.IsUnattended())
        {
            using (unpayercheck.LicenceKeyForm keyForm = new unpayercheck.LicenceKeyForm(session, licenseMode == 1, false))
            {
                if (keyForm.ShowDialog() != DialogResult.OK)
                {
                    return 0;
                }
            }
        }
        MainForm3 form = new MainForm3();
        form.SetSession(session);
        Application.Run(form);
        return 0;
    }
}
