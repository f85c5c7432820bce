using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using unpayercheck;
using System.Data.SqlClient;
using MimeKit;
using MailKit.Net.Smtp;
using MailKit;
using unpayercheck.eu.europa.ec;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MailKit.Security;

namespace Mailer {
    internal sealed class SMTPSender {

        private string _MailHost;
        public string GetHost() {
            return _MailHost;
        }
        public void SetHost(string value) {
            _MailHost = value;
        }

        private int _MailPort;
        public int GetPort() {
            return _MailPort;
        }
        public void SetPort(int value) {
            _MailPort = value;
        }

        private string _MailFrom;
        public string GetFromAddress() {
            return _MailFrom;
        }
        public void SetFromAddress(string value) {
            _MailFrom = value;
        }

        private string _MailFromName;
        public string GetFromName() {
            return _MailFromName;
        }
        public void SetFromName(string value) {
            _MailFromName = value;
        }

        private string _MailTo;
        public string GetToAddresses() {
            return _MailTo;
        }
        public void SetToAddresses(string value) {
            _MailTo = value;
        }

        private string _MailSubject;
        public string GetSubject() {
            return _MailSubject;
        }
        public void SetSubject(string value) {
            _MailSubject = value;
        }

        private string _MailBody;
        public string GetBody() {
            return _MailBody;
        }
        public void SetBody(string value) {
            _MailBody = value;
        }

        private bool _UseAuthentication;
        public bool GetRequiresAuth() {
            return _UseAuthentication;
        }
        public void SetRequiresAuth(bool value) {
            _UseAuthentication = value;
        }

        private string _UserName;
        public string GetUserName() {
            return _UserName;
        }
        public void SetUserName(string value) {
            _UserName = value;
        }

        private string _UserPassword;
        public string GetPassword() {
            return _UserPassword;
        }
        public void SetPassword(string value) {
            _UserPassword = value;
        }

        private MailSecurity _Security;
        public MailSecurity GetSecurityMode() {
            return _Security;
        }
        public void SetSecurityMode(MailSecurity value) {
            _Security = value;
        }

        private bool _AcceptAnyCertificate;
        public bool GetAcceptAnyCertificate() {
            return _AcceptAnyCertificate;
        }
        public void SetAcceptAnyCertificate(bool value) {
            _AcceptAnyCertificate = value;
        }

        private string _Err;
        public string GetStatusMessage() {
            return _Err;
        }
        public void SetStatusMessage(string value) {
            _Err = value;
        }

        private string _Attachments;
        public string GetAttachmentPaths() {
            return _Attachments;
        }
        public void SetAttachmentPaths(string value) {
            _Attachments = value;
        }

        private bool _BodyIsHtml;
        public bool GetIsHtml() {
            return _BodyIsHtml;
        }
        public void SetIsHtml(bool value) {
            _BodyIsHtml = value;
        }

        public bool Send2() {
            MimeMessage message;
            BodyBuilder messageBodyBuilder;
            bool returnValue = false;
            SetStatusMessage(String.Empty);
            SetToAddresses(GetToAddresses().Replace(" ", String.Empty));
            SetToAddresses(GetToAddresses().Replace(",", ";"));
            using (SmtpClient client = new SmtpClient()) {
                try {
                    message = new MimeMessage();
                    message.From.Add(new MailboxAddress(GetFromName(), GetFromAddress()));
                    string[] _MailToArray = GetToAddresses().Split(new char[] {
                        ';'
                    });
                    for (int mailTargetNumber = 0; mailTargetNumber < _MailToArray.Length; mailTargetNumber++) {
                        string eMailTo = _MailToArray[mailTargetNumber];
                        message.To.Add(MailboxAddress.Parse(eMailTo));
                    }
                    message.Subject = GetSubject();
                    messageBodyBuilder = new BodyBuilder();
                    if (GetIsHtml()) {
                        messageBodyBuilder.HtmlBody = GetBody();
                    } else {
                        messageBodyBuilder.TextBody = GetBody();
                    }
                    if (!String.IsNullOrEmpty(GetAttachmentPaths())) {
                        string[] _Files = GetAttachmentPaths().Split(new char[] {
                            '?'
                        });
                        for (int fileNumber = 0; fileNumber < _Files.Length; fileNumber++) {
                            string filePath = _Files[fileNumber];
                            messageBodyBuilder.Attachments.Add(filePath);
                            Parameter paraisre;
                            if (messageBodyBuilder.Attachments[messageBodyBuilder.Attachments.Count - 1].ContentDisposition.Parameters.TryGetValue("filename", out paraisre)) {
                                paraisre.EncodingMethod = ParameterEncodingMethod.Rfc2047;
                            }
                        }
                    }
                    message.Body = messageBodyBuilder.ToMessageBody();
                    if (GetSecurityMode() != 0 && GetAcceptAnyCertificate()) {
                        client.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)((object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error) => true);
                    }
                    switch (GetSecurityMode()) {
                        case MailSecurity.BSSL_NONE:
                            client.Connect(GetHost(), GetPort(), SecureSocketOptions.None);
                            break;
                        case MailSecurity.BSSL_STARTTLS:
                            client.Connect(GetHost(), GetPort(), SecureSocketOptions.StartTls);
                            break;
                        case MailSecurity.BSSL_SSL_TLS:
                            client.Connect(GetHost(), GetPort(), SecureSocketOptions.SslOnConnect);
                            break;
                    }
                    if (GetRequiresAuth()) {
                        client.Authenticate(GetUserName(), GetPassword());
                    }
                    client.Send(message);
                    returnValue = true;
                } catch (Exception ex) {
                    Exception exception = ex;
                    SetStatusMessage(exception.Message);
                    if (exception.InnerException != null) {
                        SetStatusMessage(GetStatusMessage() + Environment.NewLine + exception.InnerException.Message);
                    }
                    SetStatusMessage(GetStatusMessage() + String.Format("{0}Anatanc: {1}{2}Tárgy: {3}", Environment.NewLine, GetFromAddress(), Environment.NewLine, GetToAddresses()));
                }
                client.Disconnect(true);
            }
            return returnValue;
        }
    }
}
