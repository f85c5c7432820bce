using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

internal sealed class LoadStep
{
    private static readonly string StatusConnecting = ResourceStrings.GetString(1973900010);
    private static readonly string StatusChecking = ResourceStrings.GetString(1973900011);
    private static readonly string StatusReadingList = ResourceStrings.GetString(1973900012);
    private static readonly string StatusLookup = ResourceStrings.GetString(1973900013);
    private static readonly string StatusDone = ResourceStrings.GetString(1973900014);
    private static readonly string MessageAborted = ResourceStrings.GetString(1973900015);
    private static readonly string MessageFailed = ResourceStrings.GetString(1973900016);
    private static readonly string MessageNoCode = ResourceStrings.GetString(1973900017);
    private static readonly string MessageUnexpected = ResourceStrings.GetString(1973900018);
    private static readonly string MessageStatusCode = ResourceStrings.GetString(1973900019);
    private static readonly string MessageHttp = ResourceStrings.GetString(1973900020);
    private static readonly string MessageFault = ResourceStrings.GetString(1973900021);

    private const string Namespace = "http://adis.mfcr.cz/rozhraniCRPDPH/";
    private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
    private const string StatusRequest = "StatusNespolehlivyPlatceRozsireny";
    private const string ListRequest = "SeznamNespolehlivyPlatce";
    private const string DateKey = "date";
    private const string NameKey = "name";
    private const string AddressKey = "address";
    private const int BatchSize = 100;
    private const int Timeout = 120000;

    private AppController session;
    private Dictionary<string, string> results;
    private string statusText;
    private EventHandler statusChanged;

    public LoadStep(AppController session)
    {
        this.SetSession(session);
        this.SetResults(new Dictionary<string, string>());
        this.statusText = string.Empty;
    }

    public AppController GetSession() => this.session;

    public void SetSession(AppController value)
    {
        this.session = value;
    }

    public Dictionary<string, string> GetResults() => this.results;

    public void SetResults(Dictionary<string, string> value)
    {
        this.results = value;
    }

    public string GetStatusText() => this.statusText;

    private void SetStatusText(string value)
    {
        if (value == this.statusText)
            return;
        this.statusText = value;
        EventHandler handler = this.statusChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    public void AddStatusHandler(EventHandler handler)
    {
        EventHandler eventHandler = this.statusChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref this.statusChanged, value, eventHandler2);
        }
        while (eventHandler != eventHandler2);
    }

    public bool Load(List<string> codes, bool clear)
    {
        if (clear)
            this.GetResults().Clear();

        List<string> distinct = new List<string>();
        foreach (string code in codes)
        {
            string dic = NormalizeCode(code);
            if (dic.Length > 0 && !distinct.Contains(dic))
                distinct.Add(dic);
        }

        this.SetStatusText(StatusConnecting);
        for (int start = 0; start < distinct.Count; start += BatchSize)
        {
            List<string> batch = distinct.GetRange(start, Math.Min(BatchSize, distinct.Count - start));
            this.SetStatusText(string.Format(StatusChecking, start + 1, start + batch.Count, distinct.Count));
            XmlNodeList payers = this.Query(StatusRequest, batch);
            if (payers == null)
                return false;
            foreach (XmlElement payer in payers)
            {
                if (!this.AddRecord(StatusRequest, payer))
                    return false;
            }
        }

        this.SetStatusText(StatusDone);
        return true;
    }

    public bool RunAll()
    {
        this.GetResults().Clear();
        this.SetStatusText(StatusConnecting);
        this.SetStatusText(StatusReadingList);
        XmlNodeList payers = this.Query(ListRequest, new List<string>());
        if (payers == null)
            return false;
        foreach (XmlElement payer in payers)
        {
            if (!this.AddRecord(ListRequest, payer))
                return false;
        }
        this.SetStatusText(StatusDone);
        return true;
    }

    public bool Run(ReportInfo report)
    {
        string dic = NormalizeCode(report.VatNumber);
        if (dic.Length == 0)
        {
            this.GetSession().GetLog().WriteEntry(MessageNoCode, LogLevel.Error);
            return false;
        }

        this.SetStatusText(StatusConnecting);
        this.SetStatusText(string.Format(StatusLookup, dic));
        XmlNodeList payers = this.Query(StatusRequest, new List<string> { dic });
        if (payers == null)
            return false;

        XmlElement payer = payers.Count == 0 ? null : (XmlElement)payers[0];
        DateTime date;
        if (payer == null || payer.GetAttribute("nespolehlivyPlatce").Length == 0 || !ReadDate(payer, out date))
            return this.Fail(StatusRequest, string.Format(MessageUnexpected, "statusPlatceDPH"));

        report.UnreliableStatus = payer.GetAttribute("nespolehlivyPlatce");
        report.UnreliableSince = date;
        report.PayerName = ReadText(payer, "r:nazevSubjektu");
        report.Address = string.Join("\n", ReadAddress(payer).ToArray());
        report.BankAccounts = ReadAccounts(payer);
        this.SetStatusText(StatusDone);
        return true;
    }

    public static string GetField(string field, string record)
    {
        KeyValueList list = new KeyValueList();
        list.LoadText(record ?? string.Empty);
        return list.GetValue(field);
    }

    private static string NormalizeCode(string code)
    {
        string dic = (code ?? string.Empty).Trim().Replace(" ", string.Empty);
        if (dic.StartsWith("CZ", StringComparison.OrdinalIgnoreCase))
            dic = dic.Substring(2);
        return dic;
    }

    private bool AddRecord(string request, XmlElement payer)
    {
        string dic = payer.GetAttribute("dic");
        string status = payer.GetAttribute("nespolehlivyPlatce");
        DateTime date;
        if (dic.Length == 0 || status.Length == 0 || !ReadDate(payer, out date))
            return this.Fail(request, string.Format(MessageUnexpected, "statusPlatceDPH"));

        StringBuilder accounts = new StringBuilder();
        foreach (string account in ReadAccounts(payer))
            accounts.Append("[").Append(account).Append("]");

        KeyValueList record = new KeyValueList();
        record.SetValue(ResourceStrings.GetString(1973738466), status);
        record.SetValue(DateKey, date == DateTime.MinValue ? string.Empty : date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        record.SetValue(NameKey, OneLine(ReadText(payer, "r:nazevSubjektu")));
        record.SetValue(AddressKey, OneLine(string.Join(", ", ReadAddress(payer).ToArray())));
        record.SetValue(ResourceStrings.GetString(1973738739), accounts.ToString());
        this.GetResults()[dic] = record.ToText();
        return true;
    }

    private static string OneLine(string text) => text.Replace("\r", " ").Replace("\n", " ");

    private static bool ReadDate(XmlElement payer, out DateTime date)
    {
        date = DateTime.MinValue;
        string text = payer.GetAttribute("datumZverejneniNespolehlivosti").Trim();
        if (text.Length == 0)
            return true;
        return text.Length >= 10 && DateTime.TryParseExact(text.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
    }

    private static string ReadText(XmlElement parent, string path)
    {
        XmlNode node = parent.SelectSingleNode(path, CreateNamespaces(parent.OwnerDocument));
        return node == null ? string.Empty : node.InnerText.Trim();
    }

    private static List<string> ReadAddress(XmlElement payer)
    {
        List<string> lines = new List<string>();
        string street = ReadText(payer, "r:adresa/r:uliceCislo");
        string town = (ReadText(payer, "r:adresa/r:psc") + " " + ReadText(payer, "r:adresa/r:mesto")).Trim();
        if (street.Length > 0)
            lines.Add(street);
        if (town.Length > 0)
            lines.Add(town);
        return lines;
    }

    private static List<string> ReadAccounts(XmlElement payer)
    {
        List<string> accounts = new List<string>();
        XmlNamespaceManager namespaces = CreateNamespaces(payer.OwnerDocument);
        foreach (XmlElement account in payer.SelectNodes("r:zverejneneUcty/r:ucet/r:standardniUcet | r:zverejneneUcty/r:ucet/r:nestandardniUcet", namespaces))
        {
            string number = account.GetAttribute("cislo");
            if (account.LocalName == "standardniUcet")
            {
                string prefix = account.GetAttribute("predcisli").Trim();
                number = number + "/" + account.GetAttribute("kodBanky");
                if (prefix.TrimStart('0').Length > 0)
                    number = prefix + "-" + number;
            }
            accounts.Add(number.Replace(" ", string.Empty).ToUpper());
        }
        return accounts;
    }

    private static XmlNamespaceManager CreateNamespaces(XmlDocument document)
    {
        XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
        namespaces.AddNamespace("s", SoapNamespace);
        namespaces.AddNamespace("r", Namespace);
        return namespaces;
    }

    private XmlNodeList Query(string request, List<string> codes)
    {
        if (this.GetSession().IsAborted())
        {
            this.GetSession().GetLog().WriteEntry(MessageAborted, LogLevel.Info);
            return null;
        }

        StringBuilder body = new StringBuilder();
        body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        body.Append("<soapenv:Envelope xmlns:soapenv=\"" + SoapNamespace + "\" xmlns:r=\"" + Namespace + "\"><soapenv:Body>");
        body.Append("<r:" + request + "Request>");
        foreach (string code in codes)
            body.Append("<r:dic>" + SecurityElement.Escape(code) + "</r:dic>");
        body.Append("</r:" + request + "Request></soapenv:Body></soapenv:Envelope>");

        string answer;
        try
        {
            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(this.GetSession().GetRegisterAddress());
            web.Method = "POST";
            web.ContentType = "text/xml; charset=utf-8";
            web.Headers.Add("SOAPAction", "\"" + Namespace + "get" + request + "\"");
            web.Timeout = Timeout;
            web.ReadWriteTimeout = Timeout;
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            web.ContentLength = data.Length;
            using (Stream stream = web.GetRequestStream())
                stream.Write(data, 0, data.Length);
            using (HttpWebResponse response = (HttpWebResponse)web.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                answer = reader.ReadToEnd();
        }
        catch (WebException ex)
        {
            HttpWebResponse response = ex.Response as HttpWebResponse;
            if (response == null)
            {
                this.Fail(request, ex.Message);
                return null;
            }
            string fault;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                fault = ReadFault(reader.ReadToEnd());
            this.Fail(request, fault ?? string.Format(MessageHttp, (int)response.StatusCode, response.StatusDescription));
            return null;
        }
        catch (Exception ex)
        {
            this.Fail(request, ex.Message);
            return null;
        }

        XmlDocument document = new XmlDocument();
        try
        {
            document.LoadXml(answer);
        }
        catch (XmlException ex)
        {
            this.Fail(request, ex.Message);
            return null;
        }

        XmlNamespaceManager namespaces = CreateNamespaces(document);
        string faultText = ReadFault(document);
        if (faultText != null)
        {
            this.Fail(request, faultText);
            return null;
        }

        XmlElement result = (XmlElement)document.SelectSingleNode("/s:Envelope/s:Body/r:" + request + "Response", namespaces);
        XmlElement status = result == null ? null : (XmlElement)result.SelectSingleNode("r:status", namespaces);
        if (status == null || status.GetAttribute("statusCode").Length == 0)
        {
            this.Fail(request, string.Format(MessageUnexpected, request + "Response"));
            return null;
        }
        if (status.GetAttribute("statusCode").Trim() != "0")
        {
            this.Fail(request, string.Format(MessageStatusCode, status.GetAttribute("statusCode"), status.GetAttribute("statusText")));
            return null;
        }
        return result.SelectNodes("r:statusPlatceDPH", namespaces);
    }

    private static string ReadFault(string answer)
    {
        XmlDocument document = new XmlDocument();
        try
        {
            document.LoadXml(answer);
        }
        catch (XmlException)
        {
            return null;
        }
        return ReadFault(document);
    }

    private static string ReadFault(XmlDocument document)
    {
        XmlNode fault = document.SelectSingleNode("/s:Envelope/s:Body/s:Fault", CreateNamespaces(document));
        if (fault == null)
            return null;
        XmlNode text = fault.SelectSingleNode("faultstring");
        return MessageFault + (text == null ? fault.InnerText : text.InnerText).Trim();
    }

    private bool Fail(string request, string message)
    {
        this.GetSession().GetLog().WriteEntry(string.Format(MessageFailed, request, message), LogLevel.Error);
        return false;
    }
}
