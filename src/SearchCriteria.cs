/*
 * Holds one search prompt (title, hint, entered value and the AppController used for messages) and
 * shows CriteriaForm to fill it in. ShowPrompt hands this object to the dialog, which writes the
 * value back only when the user accepts.
 */
using System.Windows.Forms;

internal sealed class SearchCriteria
{
    private AppController _Context;
    private string _Title;
    private string _Hint;
    private string _Value;

    public SearchCriteria(AppController context)
    {
        SetContext(context);
    }

    public AppController GetContext()
    {
        return this._Context;
    }

    public void SetContext(AppController value)
    {
        this._Context = value;
    }

    public string GetTitle()
    {
        return this._Title;
    }

    public void SetTitle(string value)
    {
        this._Title = value;
    }

    public string GetHint()
    {
        return this._Hint;
    }

    public void SetHint(string value)
    {
        this._Hint = value;
    }

    public string GetValue()
    {
        return this._Value;
    }

    public void SetValue(string value)
    {
        this._Value = value;
    }

    /// <summary>
    /// Muestra la ventana de captura; devuelve verdadero si se aceptó un valor.
    /// </summary>
    public bool ShowPrompt()
    {
        bool Answer = false;
        using (CriteriaForm dialog = new CriteriaForm())
        {
            dialog.SetCriteria(this);
            // Returns true only on OK; after Cancel the value keeps whatever it held before,
            // because the form writes it only on accept.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Answer = true;
            }
        }
        return Answer;
    }
}
