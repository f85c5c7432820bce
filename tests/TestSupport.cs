using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms and the shared data folder (XDG_CONFIG_HOME) do not stand parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs on a fresh data folder: XDG_CONFIG_HOME (re-read by Mono on every GetFolderPath) points at a new
/// temporary root, so the program's data folder is Root/PayerCheck/. The machine-wide trial run counter the import
/// writes is set aside for the test and put back afterwards. The update check reads a local version file.
/// </summary>
public abstract class Sandbox : IDisposable
{
    internal const string Payers =
        "# dic;status;date;name;address;accounts\n" +
        "25596641;ANO;2015-06-01;Zeta Unreliable s.r.o.;Main 1|11000|Praha;\n" +
        "27082440;ANO;2016-02-02;Beta Unreliable a.s.;Side 2|60200|Brno;555/0300\n" +
        "26168685;NE;;Gamma Reliable s.r.o.;Long 3|11000|Praha;19-2000145399/0800,123456789/0100\n" +
        "45274649;NE;;Delta Reliable a.s.;Short 4|30100|Plzen;\n";

    protected readonly string Root;
    private readonly string counterPath;
    private readonly byte[] counterBackup;

    protected Sandbox()
    {
        this.Root = Path.Combine(Path.GetTempPath(), "payercheck-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(this.DataPath);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.Root);
        this.counterPath = Utilities.DataHelper.AppendSeparator(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + S(1973737786);
        if (File.Exists(this.counterPath))
        {
            this.counterBackup = File.ReadAllBytes(this.counterPath);
            File.Delete(this.counterPath);
        }
        this.Setting("UPDATE_URL", this.VersionFile("0.0.1"));
    }

    public virtual void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
        if (this.counterBackup != null)
        {
            File.WriteAllBytes(this.counterPath, this.counterBackup);
        }
        else if (File.Exists(this.counterPath))
        {
            File.Delete(this.counterPath);
        }
        try
        {
            Directory.Delete(this.Root, true);
        }
        catch (IOException)
        {
        }
    }

    internal string DataPath => Path.Combine(this.Root, "PayerCheck") + Path.DirectorySeparatorChar;

    internal static string OutputFolder => AppDomain.CurrentDomain.BaseDirectory;

    internal static string S(int id) => ResourceStrings.GetString(id);

    internal static string S(int id, params object[] args) => string.Format(ResourceStrings.GetString(id), args);

    /// <summary>Writes a key of the program's settings file (section PayerCheck) before the program reads it.</summary>
    internal void Setting(string key, string value)
    {
        new XmlSettings(this.DataPath + "settings.xml", true).WriteValue("PayerCheck", key, value, true);
    }

    internal string WriteFile(string name, string text)
    {
        string path = Path.Combine(this.Root, name);
        File.WriteAllText(path, text);
        return path;
    }

    internal string VersionFile(string version)
    {
        return new Uri(this.WriteFile("version.ini", "[Version]\nNumber=" + version + "\n")).AbsoluteUri;
    }

    /// <summary>The session as MainForm3.StartUp prepares it: folders, activity log, connection settings.</summary>
    internal static AppController Start()
    {
        AppController app = new AppController();
        Assert.True(app.EnsurePath(app.GetJobsFolder()));
        Assert.True(app.EnsurePath(app.GetLogPath()));
        app.SetLog(new ActivityLog(app.GetLogPath()));
        app.SetSettings(new ConnectionSettings(app));
        Assert.True(app.GetSettings().LoadSettings());
        return app;
    }

    /// <summary>The mail settings pointed at a local SMTP server, as the Settings dialog saves them.</summary>
    internal static void UseServer(AppController app, int port)
    {
        app.GetSettings().SetHost("127.0.0.1");
        app.GetSettings().SetPort(port);
        app.GetSettings().SetFromAddress("checker@example.com");
        app.GetSettings().SetFromName("PayerCheck");
        app.GetSettings().SetSecurityMode(MailSecurity.BSSL_NONE);
        Assert.True(app.GetSettings().SaveSettings());
    }

    internal static JobSettings NewJob(AppController app, string name, ImportMode kind)
    {
        JobSettings job = new JobSettings(app);
        job.SetJobName(name);
        job.SetSourceKind(kind);
        return job;
    }

    internal static JobSettings FileJob(AppController app, string name, string path, FileKind kind, bool headerRow)
    {
        JobSettings job = NewJob(app, name, ImportMode.File);
        job.SetFilePath(path);
        job.SetFileFormat(kind);
        job.SetHasHeader(headerRow);
        job.SetCodeColumn("1");
        job.SetNameColumn("2");
        return job;
    }

    /// <summary>Adds a payer record the way the job editor does (RecordEditor on a new row of the record table).</summary>
    internal static void AddRecord(JobSettings job, string name, string vat, string accounts)
    {
        RecordEditor editor = new RecordEditor();
        editor.Context = job.GetContext();
        editor.Row = job.GetRecordTable().NewRow();
        editor.ResetData();
        editor.PayerName = name;
        editor.VatNumber = vat;
        editor.BankAccounts = accounts;
        Assert.True(editor.SaveToRow(), editor.ErrorText);
        job.GetRecordTable().Rows.Add(editor.Row);
    }

    internal static void Save(JobSettings job)
    {
        Assert.True(job.SaveState(), job.GetErrorMessage());
    }

    /// <summary>The Import button's work: the job list's presenter and the register client handed to the importer.</summary>
    internal static SpreadsheetImporter Import(AppController app, bool expected = true)
    {
        EntryPresenter presenter = new EntryPresenter(app);
        Assert.True(presenter.LoadEntries(Guid.Empty));
        SpreadsheetImporter importer = new SpreadsheetImporter(app, presenter, new LoadStep(app));
        Assert.Equal(expected, importer.ImportAll());
        return importer;
    }

    internal static string JobLog(SpreadsheetImporter importer, string name)
    {
        return importer.GetEntries().Single(job => job.GetJobName() == name).GetLog().ToString();
    }

    internal static string[] Lines(string text)
    {
        return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>An accounting program installation: marker files, ini naming the data folder, one accounting unit.</summary>
    internal string Database(string cedent, string causes, string accounts)
    {
        string install = Path.Combine(this.Root, "mon2k");
        string data = Path.Combine(this.Root, "mon2kdata");
        string unit = Path.Combine(data, "unit1");
        Directory.CreateDirectory(install);
        Directory.CreateDirectory(unit);
        File.WriteAllText(Path.Combine(install, "mon2k.exe"), string.Empty);
        File.WriteAllText(Path.Combine(install, "mon2k.ini"), "[Database]\nPath=" + data + "\n");
        File.WriteAllText(Path.Combine(unit, "dir.dat"), "name\nunit1\n");
        File.WriteAllText(Path.Combine(unit, "cedent.dat"), "id_cedent|numero|status|frozen_cause\n" + cedent);
        File.WriteAllText(Path.Combine(unit, "frozcaus.dat"), "# index ncausa=ncausa\nncausa|status\n" + causes);
        File.WriteAllText(Path.Combine(unit, "cedent2.dat"), "# index nced_ord=orden,id_cedent\norden|id_cedent|direccion|num_cuenta\n" + accounts);
        return install;
    }

    internal static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Private controls and methods of the forms.
    internal static T Get<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return (T)field.GetValue(owner);
            }
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    internal static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
    }

    internal static void ClickLink(LinkLabel link)
    {
        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
    }

    internal static void Pump(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out waiting for the form");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}

/// <summary>The register stand-in (stubs/register_server.py) on a free port, answering from a data file.</summary>
internal sealed class RegisterServer : IDisposable
{
    private readonly Process process;

    public RegisterServer(string dataFile)
    {
        int port = Sandbox.FreePort();
        ProcessStartInfo start = new ProcessStartInfo("python3", string.Format("register_server.py {0} \"{1}\"", port, dataFile));
        start.WorkingDirectory = Sandbox.OutputFolder;
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        this.process = Process.Start(start);
        this.process.ErrorDataReceived += (sender, e) => { };
        this.process.BeginErrorReadLine();
        string line = this.process.StandardOutput.ReadLine();
        Assert.Equal("listening on 127.0.0.1:" + port, line);
        this.Url = "http://127.0.0.1:" + port + "/";
    }

    public string Url { get; }

    public void Dispose()
    {
        if (!this.process.HasExited)
        {
            this.process.Kill();
        }
        this.process.WaitForExit();
        this.process.Dispose();
    }
}

/// <summary>A minimal SMTP server on 127.0.0.1 that accepts every message and keeps it.</summary>
internal sealed class FakeSmtp : IDisposable
{
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly List<MimeKit.MimeMessage> messages = new List<MimeKit.MimeMessage>();
    private readonly List<string> recipients = new List<string>();

    public FakeSmtp()
    {
        this.listener.Start();
        this.Port = ((IPEndPoint)this.listener.LocalEndpoint).Port;
        new Thread(this.Serve) { IsBackground = true }.Start();
    }

    public int Port { get; }

    public List<MimeKit.MimeMessage> Messages { get { lock (this.messages) { return this.messages.ToList(); } } }

    public List<string> Recipients { get { lock (this.messages) { return this.recipients.ToList(); } } }

    private void Serve()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = this.listener.AcceptTcpClient();
            }
            catch (SocketException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                try
                {
                    this.Talk(reader, writer);
                }
                catch (IOException)
                {
                }
            }
        }
    }

    private void Talk(StreamReader reader, StreamWriter writer)
    {
        writer.WriteLine("220 fake ESMTP");
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            string command = line.ToUpperInvariant();
            if (command.StartsWith("DATA"))
            {
                writer.WriteLine("354 end with .");
                StringBuilder data = new StringBuilder();
                while ((line = reader.ReadLine()) != null && line != ".")
                {
                    data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                }
                lock (this.messages)
                {
                    this.messages.Add(MimeKit.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(data.ToString()))));
                }
                writer.WriteLine("250 queued");
            }
            else if (command.StartsWith("RCPT TO:"))
            {
                lock (this.messages)
                {
                    this.recipients.Add(line.Substring(8).Trim().Trim('<', '>'));
                }
                writer.WriteLine("250 ok");
            }
            else if (command.StartsWith("QUIT"))
            {
                writer.WriteLine("221 bye");
                return;
            }
            else
            {
                writer.WriteLine("250 ok");
            }
        }
    }

    public void Dispose()
    {
        this.listener.Stop();
    }
}
