using System;
using System.Collections;
using System.Text;
using System.Timers;

internal sealed class KeyValueList
{
    // Fields
    private ArrayList items;

    // Methods
    public KeyValueList() {
        this.items = new ArrayList();
    }

    public void Clear() {
        this.items.Clear();
    }

    public string GetValue(string Key) {
        string theValue = string.Empty;
        int Index = this.IndexOfKey(Key);
        if (Index != -1) {
            theValue = this.items[Index].ToString();
            theValue = theValue.Substring(Key.Length + 1);
        }
        return theValue;
    }

    public void SetValue(string Key, string Value) {
        int Index = this.IndexOfKey(Key);
        if (Index == -1) {
            this.items.Add(Key + ResourceStrings.GetString(1973699368) + Value);
            return;
        }
        this.items[Index] = Key + ResourceStrings.GetString(1973699368) + Value;
    }

    public int IndexOfKey(string Key) {
        int found = -1;
        int Index = 0;
        foreach (string entry in this.items) {
            if (entry.Length > Key.Length && entry.StartsWith(Key + ResourceStrings.GetString(1973699368))) {
                found = Index;
                break;
            }
            Index++;
        }
        return found;
    }

    public string ToText() {
        string text = string.Empty;
        foreach (string entry in this.items) {
            text = (text + entry) + Environment.NewLine;
        }
        return text;
    }

    public void LoadText(string text) {
        this.Clear();
        string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string line in lines) {
            this.items.Add(line);
        }
    }
}
