using System;
using System.IO;
using System.Text;

internal sealed class ActivityLog
{
    // Fields
    private string filePath;
    private StringBuilder buffer;
    private string status;
    private int runCounter;
    private bool hasWarning;

    // Methods
    public ActivityLog(string FilePath) {
        this.SetFilePath(FilePath);
        this.SetBuffer(new StringBuilder());
        this.SetRunCounter(this.AdvanceRunCounter());
        string format = ResourceStrings.GetString(1973712721);
        string path = this.GetFilePath();
        int counter = this.GetRunCounter();
        this.SetStatus(string.Format(format, path, counter.ToString()));
    }

    public string GetFilePath() {
        return this.filePath;
    }

    public void SetFilePath(string value) {
        this.filePath = value;
    }

    public StringBuilder GetBuffer() {
        return this.buffer;
    }

    public void SetBuffer(StringBuilder value) {
        this.buffer = value;
    }

    public string GetStatus() {
        return this.status;
    }

    public void SetStatus(string value) {
        this.status = value;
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

    public bool GetHasWarning() {
        return this.hasWarning;
    }

    public void SetHasWarning(bool BreakLine) {
        this.hasWarning = BreakLine;
    }

    public void WriteEntry(string WriteLine, LogLevel Type) {
        if (Type == LogLevel.Error) {
            WriteLine = ResourceStrings.GetString(1973712709) + WriteLine;
            this.SetHasWarning(true);
        }
        this.GetBuffer().AppendLine(WriteLine);
        try {
            using (StreamWriter file = new StreamWriter(this.GetStatus(), false)) {
                file.Write(this.GetBuffer().ToString());
                file.Flush();
                file.Close();
            }
        } catch {
        }
    }

    private int AdvanceRunCounter() {
        int Days = 0;
        try {
            XmlSettings fi = new XmlSettings(this.GetFilePath() + ResourceStrings.GetString(1973712754), true);
            int Total = fi.ReadInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973712668), 0);
            Days = Total;
            Days++;
            if (Days > this.GetMaxRunCounter()) {
                Days = 1;
            }
            fi.WriteInt(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973712668), Days, false);
            fi.Save();
        } catch {
        }

        return Days;
    }
}
