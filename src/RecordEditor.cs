using System;
using System.Data;
using System.Windows.Forms;

internal sealed class RecordEditor
{
    private AppController _log = null;
    private DataRow _row = null;

    private Guid _c_id = Guid.Empty;
    private string _c_key = null;
    private string _c_label = null;
    private string _c_category = null;
    private string _c_remark = null;
    private bool _c_is_locked = false;
    private string _c_error_text = null;
    private bool _c_is_new = false;

    public AppController Log
    {
        get { return _log; }
        set { _log = value; }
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

    public string Key
    {
        get { return _c_key; }
        set { _c_key = value; }
    }

    public string Label
    {
        get { return _c_label; }
        set { _c_label = value; }
    }

    public string Category
    {
        get { return _c_category; }
        set { _c_category = value; }
    }

    public string Remark
    {
        get { return _c_remark; }
        set { _c_remark = value; }
    }

    public bool IsLocked
    {
        get { return _c_is_locked; }
        set { _c_is_locked = value; }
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
        Id = (Guid)(Row[ResourceStrings.GetString(1973704303)]);
        Key = Row[ResourceStrings.GetString(1973704294)].ToString();
        Label = Row[ResourceStrings.GetString(1973704201)].ToString();
        Category = Row[ResourceStrings.GetString(1973704195)].ToString();
        Remark = Row[ResourceStrings.GetString(1973704244)].ToString();
        IsNew = false;
        return true;
    }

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
        Row[ResourceStrings.GetString(1973704294)] = Key;
        Row[ResourceStrings.GetString(1973704201)] = Label;
        Row[ResourceStrings.GetString(1973704195)] = Category;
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

    public bool LoadAndEdit()
    {
        bool RetValue = false;
        if (!LoadFromRow())
        {
            Log.ShowError(string.Format(ResourceStrings.GetString(1973704229), ErrorText));
            return RetValue;
        }
        RetValue = ShowEditor();
        return RetValue;
    }

    private bool ShowEditor()
    {
        bool RetValue = false;
        using (SettingsForm frm = new SettingsForm())
        {
            frm.SetSettings(this);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RetValue = true;
            }
        }
        return RetValue;
    }

    private bool ValidateEntries()
    {
        bool RetValue = false;

        if (string.IsNullOrEmpty(Key))
        {
            ErrorText = ResourceStrings.GetString(1973704328);
            return RetValue;
        }

        if (string.IsNullOrEmpty(Label))
        {
            ErrorText = ResourceStrings.GetString(1973704374);
            return RetValue;
        }

        RetValue = true;

        return RetValue;
    }

    public void ResetData()
    {
        IsNew = true;
        Id = Guid.NewGuid();
        Key = string.Empty;
        Label = string.Empty;
        Category = string.Empty;
        Remark = string.Empty;
    }
}
