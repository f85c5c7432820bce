using System.Windows.Forms;

internal sealed class ValueEditor
{
    private AppController       context;
    private string              value;

    public ValueEditor(AppController context)
    {
        this.SetContext(context);
    }

    public AppController GetContext() => this.context;

    public void SetContext(AppController context)
    {
        this.context = context;
    }

    public string GetValue() => this.value;

    public void SetValue(string value)
    {
        this.value = value;
    }

    public bool PromptForValue()
    {
        bool result = false;
        // The using block disposes the dialog after it closes, because a form shown with
        // ShowDialog is hidden rather than disposed when it closes.
        using (InputDialog dialog = new InputDialog())
        {
            // The dialog gets this editor as its model before it is shown.
            dialog.SetModel(this);

            // Any result other than OK, such as Cancel, leaves the method returning false.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        return result;
    }
}
