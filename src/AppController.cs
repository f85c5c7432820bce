using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using System.Security.Cryptography;

internal sealed partial class AppController
{
    // Fields
    private MainForm mainForm;
    private bool isStarted;
    private ConnectionSettings connectionSettings;
    private bool isRunning;
    private ActivityLog activityLog;
    private bool isStopping;
    private List<string> entries;
    private string statusText;
    private int processedCount;
    private int failedCount;
    private string lastError;
    DateTime lastRunTime;
    int runCount;

    // Methods
    public AppController() {
        this.mainForm = new MainForm(this);
        this.SetEntries(new List<string>());
        Initialize();
    }
}
