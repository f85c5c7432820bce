/*
 * Builds a four-column table from a dictionary of keyed records and shows it in a modal dialog
 * that reports whether it was accepted. The constructor fills the table once, and ShowResults
 * passes this viewer to the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

internal sealed class ResultViewer
{
    private AppController _Context;
    private DataTable _Table;

    /// <summary>
    /// Prepara la tabla de resultados con los registros devueltos por el registro.
    /// </summary>
    public ResultViewer(AppController context, Dictionary<string, string> results)
    {
        SetContext(context);
        SetTable(new DataTable());
        // Column headers come from resource strings; the first three columns hold text and the
        // fourth holds dates.
        GetTable().Columns.Add(ResourceStrings.GetString(1973704201), typeof(string));
        GetTable().Columns.Add(ResourceStrings.GetString(1973735636), typeof(string));
        GetTable().Columns.Add(ResourceStrings.GetString(1973735502), typeof(string));
        GetTable().Columns.Add(ResourceStrings.GetString(1973735616), typeof(DateTime));
        foreach (KeyValuePair<string, string> Item in results)
        {
            DateTime Date;
            // A value that doesn't match yyyy-MM-dd, such as an empty field, leaves Date at
            // DateTime.MinValue, and the row is still added with that date.
            DateTime.TryParseExact(LoadStep.GetField("date", Item.Value), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out Date);
            // The dictionary key fills the first column.
            GetTable().Rows.Add(Item.Key, LoadStep.GetField("name", Item.Value), LoadStep.GetField("address", Item.Value), Date);
        }
    }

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
        // The using block disposes the form after the dialog closes.
        using (TForm ResultForm = new TForm())
        {
            ResultForm.SetResult(this);
            // Any result other than OK leaves Answer false.
            if (ResultForm.ShowDialog() == DialogResult.OK)
            {
                Answer = true;
            }
        }
        return Answer;
    }
}
