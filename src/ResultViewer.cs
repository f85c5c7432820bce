using System.Data;
using System.Windows.Forms;

internal sealed class ResultViewer
{
    private AppController _Context;
    private DataTable _Table;

    public AppController GetContext()
    {
        return this._Context;
    }

    public void SetContext(AppController value)
    {
        this._Context = value;
    }

    public DataTable GetTable()
    {
        return this._Table;
    }

    public void SetTable(DataTable value)
    {
        this._Table = value;
    }

    /// <summary>
    /// Muestra la ventana de resultados; devuelve verdadero si se cerró con aceptación.
    /// </summary>
    public bool ShowResults()
    {
        bool Answer = false;
        using (TForm ResultForm = new TForm())
        {
            ResultForm.SetResult(this);
            if (ResultForm.ShowDialog() == DialogResult.OK)
            {
                Answer = true;
            }
        }
        return Answer;
    }
}
