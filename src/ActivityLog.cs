using System;
using System.IO;
using System.Text;

internal sealed class ActivityLog
{
    // Fields
    private string folder;
    private StringBuilder buffer;
    private string logFile;
    private int runCounter;
    private bool hasErrors;

    // Methods
    public ActivityLog(string folder) {
        this.SetFolder(folder);
        this.SetBuffer(new StringBuilder());
        this.SetRunCounter(this.AdvanceRunCounter());
        this.SetLogFile(string.Format(ResourceStrings.GetString(1973712721), this.GetFolder(), this.GetRunCounter().ToString()));
    }

    public string GetFolder() {
        return this.folder;
    }

    public void SetFolder(string value) {
        this.folder = value;
    }

    public StringBuilder GetBuffer() {
        return this.buffer;
    }

    public void SetBuffer(StringBuilder value) {
        this.buffer = value;
    }

    public string GetLogFile() {
        return this.logFile;
    }

    public void SetLogFile(string value) {
        this.logFile = value;
    }

    public int GetRunCounter() {
        return this.runCounter;
    }

    public void SetRunCounter(int value) {
        this.runCounter = value;
    }

    public int GetMaxRunCounter() {
        return 150;
    }

    public bool GetHasErrors() {
        return this.hasErrors;
    }

    public void SetHasErrors(bool value) {
        this.hasErrors = value;
    }

    public void WriteEntry(string text, LogLevel level) {
        if (level == LogLevel.Error) {
            text = ResourceStrings.GetString(1973712709) + text;
            this.SetHasErrors(true);
        }
        this.GetBuffer().AppendLine(text);
        try {
            using (StreamWriter file = new StreamWriter(this.GetLogFile(), false)) {
                file.Write(this.GetBuffer().ToString());
                file.Flush();
                file.Close();
            }
        } catch {
        }
    }

    private int AdvanceRunCounter() {
        int counter = 0;
        try {
            XmlSettings settings = new XmlSettings(this.GetFolder() + ResourceStrings.GetString(1973712754), true);
            counter = settings.ReadInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973712668), 0);
            counter++;
            if (counter > this.GetMaxRunCounter()) {
                counter = 1;
            }
            settings.WriteInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973712668), counter, false);
            settings.Save();
        } catch {
        }

        return counter;
    }
}
