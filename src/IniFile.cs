/*
 * Reads and writes typed values in one INI file through the Win32 private-profile functions, with
 * each value addressed by section and key. Reads fall back to a caller default when the key is
 * absent or empty, and each write stores text that the matching read parses back.
 */
using System.Runtime.InteropServices;
using System.Text;

sealed class IniFile
{
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString (string _section,string _key,string _default,StringBuilder _retValue,int _size,string _fileName);
    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString (string _section,string _key,string _val,string _fileName);

    private string Filename;	//	File used by INI file support

    //////////////////
    //  CONSTRUCTOR
    //////////////////

    public IniFile(string filename)
    {
	    Filename = filename;
    }

    //////////////////
    //  FUNCTIONS
    //////////////////

    public string ReadString(string section, string key, string defaultValue)
    {
	    StringBuilder sb = new StringBuilder(32767);
	    // The 32767-character buffer bounds how long a returned value can be. When the key is
	    // absent, the Win32 call returns defaultValue instead.
	    GetPrivateProfileString(section,key,defaultValue,sb,32767,Filename);
	    return sb.ToString();
    }

    public int ReadInt(string section,string key,int defaultValue)
    {
	    int retVal = defaultValue;
	    string val = ReadString(section,key,string.Empty);
	    // The empty default lets a missing key be told apart. TryParse sets retVal to 0 on
	    // failure, so the default is put back.
	    if (val != string.Empty && !int.TryParse(val, out retVal))
		    retVal = defaultValue;
	    return retVal;
    }

    public bool ReadBool(string section,string key,bool defaultValue)
    {
	    bool retVal = defaultValue;
	    string val = ReadString(section,key,string.Empty);
	    // Any non-empty value other than "0" reads as true, including "false". WriteBool writes 1
	    // or 0.
	    if (val != string.Empty)
		    retVal = (val != "0");
	    return retVal;
    }

    public decimal ReadDecimal(string section, string key, decimal defaultValue)
    {
        decimal retVal = defaultValue;
        string val = ReadString(section, key, string.Empty);
        if (val != string.Empty && !decimal.TryParse(val, out retVal))
            retVal = defaultValue;
        return retVal;
    }
    
    public bool WriteString(string section, string key, string val)
    {
	    // Returns true whatever the native call reports.
	    WritePrivateProfileString(section,key,val,Filename);
	    return true;
    }

    public bool WriteInt(string section, string key, int val)
    {
	    WritePrivateProfileString(section,key,val.ToString(),Filename);
	    return true;
    }

    public bool WriteBool(string section, string key, bool val)
    {
	    string strVal="0";
	    if(val)
		    strVal="1";
	    WritePrivateProfileString(section,key,strVal,Filename);
        return true;
    }

    public bool WriteDecimal(string section, string key, decimal val)
    {
        // Formats with the current culture, as ReadDecimal's TryParse parses, so values round-trip
        // under the same culture.
        WritePrivateProfileString(section,key,val.ToString(), Filename);
        return true;
    }

    public string GetFilePath()
    {
        return Filename;
    }

    protected void SetFilePath(string filename)
    {
        Filename = filename;
    }
}
