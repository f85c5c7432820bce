/*
 * Sends one email through MailKit using settings held in get/set pairs on an SMTPSender instance.
 * Callers set the host, port, sender, recipients, subject, body, attachments, security mode and
 * credentials, then call Send. Send builds a MimeMessage, connects, optionally authenticates,
 * sends and disconnects. It returns whether the send worked and puts any error text into the
 * status message, which it clears at the start of each call. Send also rewrites the stored
 * recipient string in place, so a later GetToAddresses returns the normalized form.
 */
using System;
using System.Windows.Forms;
using MimeKit;
using MailKit.Net.Smtp;
using MailKit;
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

        /// <summary>
        /// Empty after a successful Send. After a failure it holds the exception text, followed by
        /// labeled lines with the sender address and the recipient list.
        /// </summary>
        private string _StatusMessage;
        public string GetStatusMessage() {
            return _StatusMessage;
        }
        public void SetStatusMessage(string value) {
            _StatusMessage = value;
        }

        /// <summary>
        /// File paths separated by '?'. Null or empty means the message has no attachments.
        /// </summary>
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

        /// <summary>
        /// Returns true only when client.Send completes. Any exception thrown inside the try is
        /// caught, recorded in the status message and turned into false.
        /// </summary>
        public bool Send() {
            MimeMessage message;
            BodyBuilder messageBodyBuilder;
            bool returnValue = false;
            SetStatusMessage(String.Empty);
            // This normalization runs before the try block, so a null recipient string throws out
            // of Send instead of being reported through the status message.
            SetToAddresses(GetToAddresses().Replace(" ", String.Empty));
            SetToAddresses(GetToAddresses().Replace(",", ";"));
            using (SmtpClient client = new SmtpClient()) {
                try {
                    message = new MimeMessage();
                    message.From.Add(new MailboxAddress(GetFromName(), GetFromAddress()));
                    string[] recipients = GetToAddresses().Split(new char[] {
                        ';'
                    });
                    // Each entry must parse as an address. An empty entry, such as one left by a
                    // trailing semicolon, makes MailboxAddress.Parse throw, so Send returns false
                    // before any connection is made.
                    for (int mailTargetNumber = 0; mailTargetNumber < recipients.Length; mailTargetNumber++) {
                        string eMailTo = recipients[mailTargetNumber];
                        message.To.Add(MailboxAddress.Parse(eMailTo));
                    }
                    message.Subject = GetSubject();
                    messageBodyBuilder = new BodyBuilder();
                    // Only one body property is set, so the message carries either an HTML body or
                    // a plain-text body, not both.
                    if (GetIsHtml()) {
                        messageBodyBuilder.HtmlBody = GetBody();
                    } else {
                        messageBodyBuilder.TextBody = GetBody();
                    }
                    if (!String.IsNullOrEmpty(GetAttachmentPaths())) {
                        string[] attachmentFiles = GetAttachmentPaths().Split(new char[] {
                            '?'
                        });
                        for (int fileNumber = 0; fileNumber < attachmentFiles.Length; fileNumber++) {
                            string filePath = attachmentFiles[fileNumber];
                            // BodyBuilder reads the file from disk at this point, so a missing
                            // path fails here, before the client connects.
                            messageBodyBuilder.Attachments.Add(filePath);
                            Parameter fileNameParameter;
                            // The attachment just added is the last one in the collection. Forcing
                            // RFC 2047 encoding on its filename parameter writes non-ASCII file
                            // names as encoded words instead of the RFC 2231 parameter form.
                            if (messageBodyBuilder.Attachments[messageBodyBuilder.Attachments.Count - 1].ContentDisposition.Parameters.TryGetValue("filename", out fileNameParameter)) {
                                fileNameParameter.EncodingMethod = ParameterEncodingMethod.Rfc2047;
                            }
                        }
                    }
                    message.Body = messageBodyBuilder.ToMessageBody();
                    // The callback has to be in place before Connect, because the server
                    // certificate is checked during the TLS handshake. Once set, it accepts every
                    // certificate whatever the policy errors.
                    if (GetSecurityMode() != 0 && GetAcceptAnyCertificate()) {
                        client.ServerCertificateValidationCallback = (object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error) => true;
                    }
                    // A security mode outside these three cases leaves the client unconnected, so
                    // client.Send throws and the failure ends up in the status message.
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
                    // Authentication needs an open connection, so it comes after Connect. With
                    // StartTls the credentials travel over the upgraded channel.
                    if (GetRequiresAuth()) {
                        client.Authenticate(GetUserName(), GetPassword());
                    }
                    client.Send(message);
                    returnValue = true;
                } catch (Exception ex) {
                    SetStatusMessage(ex.Message);
                    if (ex.InnerException != null) {
                        SetStatusMessage(GetStatusMessage() + Environment.NewLine + ex.InnerException.Message);
                    }
                    SetStatusMessage(GetStatusMessage() + String.Format("{0}Anatanc: {1}{2}Tárgy: {3}", Environment.NewLine, GetFromAddress(), Environment.NewLine, GetToAddresses()));
                }
                // Disconnect(true) sends QUIT to the server. It runs after both success and
                // failure, and the using block then disposes the client.
                client.Disconnect(true);
            }
            return returnValue;
        }
    }
}
