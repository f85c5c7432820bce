/*
 * Keeps settings as XML elements laid out as root, then section, then key, with each value stored
 * as the key element's text. The source is either a file path or an XML string given to the
 * constructor, which loads it at once. Until a document is loaded, reads return the caller's
 * default, and the first write or Save builds a new empty document. Save writes back to the file,
 * or for text sources keeps the serialized XML for GetLastSavedXml. With ignoreCase, root, section
 * and key names are lowercased before use, so lookups match only elements stored in lowercase.
 */
using System;
using System.IO;
using System.Xml;

sealed class XmlSettings
{
    #region "Member Variables"

    string _source;                 //  file path or xml text, depending on _isFile
    bool _isFile;
    bool _isLoaded;
    XmlDocument _xmlDoc;
    XmlElement _rootElement;
    /// <summary>
    /// Scratch nodes shared by ReadString and WriteValue. Each call sets them before use.
    /// </summary>
    XmlNode _sectionNode;
    XmlNode _keyNode;
    /// <summary>
    /// Used only when a new document is created. A loaded document keeps its own root element,
    /// whatever its name.
    /// </summary>
    string _rootName;
    bool _ignoreCase;
    string _lastSavedXml;

    #endregion

    #region "Constructor"

    public XmlSettings(string source, string rootName, bool ignoreCase, bool isFile)
    {
        if (string.IsNullOrEmpty(rootName))
            _rootName = "Settings";
        else
            _rootName = rootName;
        _ignoreCase = ignoreCase;
        if (_ignoreCase)
            _rootName = _rootName.ToLower();
        SetLastSavedXml(string.Empty);
        _source = source;
        _isFile = isFile;
        Load();
    }

    public XmlSettings(string fileName, bool ignoreCase)
        : this(fileName, null, ignoreCase, true)
    {
    }

    #endregion

    #region "Public Functions"

    public string GetLastSavedXml()
    {
        return _lastSavedXml;
    }

    public string ReadString(string section, string key, string defaultValue)
    {
        string retVal = defaultValue;
        if (!_isLoaded)
            return retVal;
        if (_ignoreCase)
        {
            section = section.ToLower();
            key = key.ToLower();
        }
        // Section and key are XPath expressions relative to the root, so plain names select the
        // first child element with that name.
        _sectionNode = _rootElement.SelectSingleNode(section);
        if (_sectionNode == null)
            return retVal;
        _keyNode = _sectionNode.SelectSingleNode(key);
        if (_keyNode == null)
            return retVal;
        retVal = _keyNode.InnerText;
        return retVal;
    }

    public bool ReadBool(string section, string key, bool defaultValue)
    {
        bool retVal = defaultValue;
        string val = ReadString(section, key, string.Empty);
        // Convert.ToBoolean accepts "True" or "False" in any case, which is what WriteBool stores.
        // Any other text throws FormatException.
        if (val != string.Empty)
            retVal = Convert.ToBoolean(val);
        return retVal;
    }

    public int ReadInt(string section, string key, int defaultValue)
    {
        int retVal = defaultValue;
        string val = ReadString(section, key, string.Empty);
        // Non-numeric text throws from Convert.ToInt32 rather than returning the default.
        if (val != string.Empty)
            retVal = Convert.ToInt32(val);
        return retVal;
    }

    public void WriteValue(string section, string key, string val, bool save)
    {
        if (!_isLoaded)
            CreateDocument();
        if (_ignoreCase)
        {
            section = section.ToLower();
            key = key.ToLower();
        }
        _sectionNode = _rootElement.SelectSingleNode(section);
        if (_sectionNode == null)
        {
            // Missing section and key elements are created on demand, so names must be valid XML
            // element names.
            XmlNode newSection = _xmlDoc.CreateNode(XmlNodeType.Element, section, string.Empty);
            _rootElement.AppendChild(newSection);
            _sectionNode = newSection;
        }
        _keyNode = _sectionNode.SelectSingleNode(key);
        if (_keyNode == null)
        {
            XmlNode newKey = _xmlDoc.CreateNode(XmlNodeType.Element, key, string.Empty);
            _sectionNode.AppendChild(newKey);
            _keyNode = newKey;
        }
        _keyNode.InnerText = val;
        // With save false, the change stays in memory until Save is called.
        if (save)
            Save();
    }

    public void WriteBool(string section, string key, bool val, bool save)
    {
        WriteValue(section, key, Convert.ToString(val), save);
    }

    public void WriteInt(string section, string key, int val, bool save)
    {
        WriteValue(section, key, Convert.ToString(val), save);
    }

    //  writes to the file, or keeps the xml text when the settings are not file based
    public void Save()
    {
        if (!_isLoaded)
            CreateDocument();
        if (_isFile)
        {
            _xmlDoc.Save(_source);
            return;
        }
        StringWriter sWriter = new StringWriter();
        _xmlDoc.Save(sWriter);
        SetLastSavedXml(sWriter.ToString());
    }

    /// <summary>
    /// Does not reload the source. Later reads return defaults, and the next write starts a fresh
    /// document.
    /// </summary>
    public void Reset()
    {
        _xmlDoc = null;
        _isLoaded = false;
    }

    #endregion

    #region "Private Functions"

    private void SetLastSavedXml(string xml)
    {
        _lastSavedXml = xml;
    }

    private void Load()
    {
        _isLoaded = false;
        if (_isFile)
        {
            if (!File.Exists(_source))
                return;
        }
        else if (string.IsNullOrEmpty(_source))
            return;

        _xmlDoc = new XmlDocument();
        try
        {
            if (_isFile)
                _xmlDoc.Load(_source);
            else
                _xmlDoc.Load(new StringReader(_source));
        }
        catch
        {
            // A source that fails to parse is treated like a missing one. A later write then
            // starts a new document, and saving a file source replaces that file.
            return;
        }
        _rootElement = _xmlDoc.DocumentElement;
        _isLoaded = true;
    }

    private void CreateDocument()
    {
        _xmlDoc = new XmlDocument();
        XmlNode declaration = _xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
        _xmlDoc.AppendChild(declaration);
        XmlElement root = _xmlDoc.CreateElement(string.Empty, _rootName, string.Empty);
        _xmlDoc.AppendChild(root);
        _rootElement = root;
        _isLoaded = true;
    }

    #endregion
}
