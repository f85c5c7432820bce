using System;
using System.Collections.Generic;

internal sealed class ReportInfo
{
    private string _c_title;
    private string _c_author;
    private DateTime _c_created_at;
    private List<string> _c_tags;
    private string _c_source;
    private string _c_notes;

    public string Title
    {
        get
        {
            return _c_title;
        }
        set
        {
            _c_title = value;
        }
    }

    public string Author
    {
        get
        {
            return _c_author;
        }
        set
        {
            _c_author = value;
        }
    }

    public DateTime CreatedAt
    {
        get
        {
            return _c_created_at;
        }
        set
        {
            _c_created_at = value;
        }
    }

    public List<string> Tags
    {
        get
        {
            return _c_tags;
        }
        set
        {
            _c_tags = value;
        }
    }

    public string Source
    {
        get
        {
            return _c_source;
        }
        set
        {
            _c_source = value;
        }
    }

    public string Notes
    {
        get
        {
            return _c_notes;
        }
        set
        {
            _c_notes = value;
        }
    }
}
