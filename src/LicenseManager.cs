/*
 * Shows LicenseForm modally with this manager as its Owner, giving the form access to the
 * AppController.
 */
using System.Windows.Forms;

internal sealed class LicenseManager
{
	private AppController license;
	public LicenseManager(AppController license) { this.license = license; }

	public AppController License { get { return this.license; } set { this.license = value; } }

	/// <summary>
	/// Returns true only when the form closes with OK. Closing from the title bar returns false.
	/// The using block disposes the form.
	/// </summary>
	public bool ShowLicenseDialog()
	{
		bool accepted = false;

		using(LicenseForm form = new LicenseForm())
		{
			form.Owner = this;
			accepted = (form.ShowDialog() == DialogResult.OK);
		}

		return accepted;
	}
}
