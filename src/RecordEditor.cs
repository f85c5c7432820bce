/*
 * Holds an editable copy of one payer record between a DataRow and the SettingsForm dialog.
 * LoadFromRow copies five columns into properties, the dialog works on this object through
 * SetEditor, and SaveToRow validates the values and writes them back. ResetData prepares a new
 * record with a fresh Guid and IsNew set. Row must be assigned before either row method runs, and
 * Context is used to show errors.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class RecordEditor
{
    private AppController _context = null;
    private DataRow _row = null;

    private Guid _c_id = Guid.Empty;
    private string _c_payer_name = null;
    private string _c_vat_number = null;
    private string _c_bank_accounts = null;
    private string _c_remark = null;
    private bool _c_accounts_enabled = false;
    private string _c_error_text = null;
    private bool _c_is_new = false;

    public AppController Context
    {
        get { return _context; }
        set { _context = value; }
    }

    public DataRow Row
    {
        get { return _row; }
        set { _row = value; }
    }

    public Guid Id
    {
        get { return _c_id; }
        set { _c_id = value; }
    }

    public string PayerName
    {
        get { return _c_payer_name; }
        set { _c_payer_name = value; }
    }

    public string VatNumber
    {
        get { return _c_vat_number; }
        set { _c_vat_number = value; }
    }

    public string BankAccounts
    {
        get { return _c_bank_accounts; }
        set { _c_bank_accounts = value; }
    }

    public string Remark
    {
        get { return _c_remark; }
        set { _c_remark = value; }
    }

    public bool AccountsEnabled
    {
        get { return _c_accounts_enabled; }
        set { _c_accounts_enabled = value; }
    }

    public string ErrorText
    {
        get { return _c_error_text; }
        private set { _c_error_text = value; }
    }

    public bool IsNew
    {
        get { return _c_is_new; }
        set { _c_is_new = value; }
    }

    public bool LoadFromRow()
    {
        // The id column must hold a Guid; a DBNull there makes the cast throw. The other columns
        // go through ToString, so a DBNull becomes an empty string.
        Id = (Guid)(Row[ResourceStrings.GetString(1973704303)]);
        PayerName = Row[ResourceStrings.GetString(1973704294)].ToString();
        VatNumber = Row[ResourceStrings.GetString(1973704201)].ToString();
        BankAccounts = Row[ResourceStrings.GetString(1973704195)].ToString();
        Remark = Row[ResourceStrings.GetString(1973704244)].ToString();
        IsNew = false;
        return true;
    }

    /// <summary>
    /// On validation failure the row is left untouched and ErrorText explains why. For an existing
    /// row the writes sit inside BeginEdit, and AcceptChanges then ends the edit and marks the row
    /// Unchanged. A new row is written without that bracketing.
    /// </summary>
    public bool SaveToRow()
    {
        bool RetValue = false;
        if (!ValidateEntries())
        {
            return RetValue;
        }
        if (!IsNew)
        {
            Row.BeginEdit();
        }
        Row[ResourceStrings.GetString(1973704303)] = Id;
        Row[ResourceStrings.GetString(1973704294)] = PayerName;
        Row[ResourceStrings.GetString(1973704201)] = VatNumber;
        Row[ResourceStrings.GetString(1973704195)] = BankAccounts;
        Row[ResourceStrings.GetString(1973704244)] = Remark;

        if (!IsNew)
        {
            Row.AcceptChanges();
        }
        RetValue = true;
        return RetValue;
    }

    public bool CanSave()
    {
        return true;
    }

    public bool EditRecord()
    {
        return ShowEditor();
    }

    /// <summary>
    /// Returns false without opening the dialog if loading reports failure; otherwise returns the
    /// dialog result.
    /// </summary>
    public bool LoadAndEdit()
    {
        bool RetValue = false;
        if (!LoadFromRow())
        {
            Context.ShowError(string.Format(ResourceStrings.GetString(1973704229), ErrorText));
            return RetValue;
        }
        RetValue = ShowEditor();
        return RetValue;
    }

    /// <summary>
    /// The using block disposes the form once ShowDialog returns; the result is true only when the
    /// dialog closed with OK.
    /// </summary>
    private bool ShowEditor()
    {
        bool RetValue = false;
        using (SettingsForm frm = new SettingsForm())
        {
            frm.SetEditor(this);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RetValue = true;
            }
        }
        return RetValue;
    }

    /// <summary>
    /// Payer name is checked before VAT number, and only the first empty one sets ErrorText. Bank
    /// accounts and remark may be empty.
    /// </summary>
    private bool ValidateEntries()
    {
        bool RetValue = false;

        if (string.IsNullOrEmpty(PayerName))
        {
            ErrorText = ResourceStrings.GetString(1973704328);
            return RetValue;
        }

        if (string.IsNullOrEmpty(VatNumber))
        {
            ErrorText = ResourceStrings.GetString(1973704374);
            return RetValue;
        }

        RetValue = true;

        return RetValue;
    }

    /// <summary>
    /// AccountsEnabled and ErrorText keep their previous values. A new Guid is made here, so each
    /// reset gives a different id.
    /// </summary>
    public void ResetData()
    {
        IsNew = true;
        Id = Guid.NewGuid();
        PayerName = string.Empty;
        VatNumber = string.Empty;
        BankAccounts = string.Empty;
        Remark = string.Empty;
    }
}
