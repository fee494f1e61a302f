using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// Prepares a mail in the user's mail program: the message (recipients, subject, body and the
    /// files attached) is written as an unsent .eml draft and opened with the program the system
    /// gives that type.
    /// </summary>
    public class MailService
    {
        public void SendMail(List<string> emails, string subject, string body, List<string> files)
        {
            var draft = WriteDraft(Path.GetTempPath(), emails, subject, body, files);
            Process.Start(new ProcessStartInfo(draft) { UseShellExecute = true });
        }

        /// <summary>Writes the draft (MIME, attachments in base64) in the folder; returns its path.</summary>
        public string WriteDraft(string folder, List<string> emails, string subject, string body, List<string> files)
        {
            var boundary = "----=_" + Guid.NewGuid().ToString("N");
            var mail = new StringBuilder();
            mail.Append("X-Unsent: 1\r\n");
            mail.Append("To: " + string.Join(", ", emails ?? new List<string>()) + "\r\n");
            mail.Append("Subject: =?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(subject ?? string.Empty)) + "?=\r\n");
            mail.Append("MIME-Version: 1.0\r\n");
            mail.Append("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");
            mail.Append("--" + boundary + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            mail.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(body ?? string.Empty), Base64FormattingOptions.InsertLineBreaks) + "\r\n");
            foreach (var file in files ?? new List<string>())
            {
                var name = "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Path.GetFileName(file))) + "?=";
                mail.Append("--" + boundary + "\r\nContent-Type: application/octet-stream; name=\"" + name + "\"\r\n");
                mail.Append("Content-Transfer-Encoding: base64\r\nContent-Disposition: attachment; filename=\"" + name + "\"\r\n\r\n");
                mail.Append(Convert.ToBase64String(File.ReadAllBytes(file), Base64FormattingOptions.InsertLineBreaks) + "\r\n");
            }
            mail.Append("--" + boundary + "--\r\n");
            var draft = Path.Combine(folder, "mail_" + Guid.NewGuid().ToString("N") + ".eml");
            File.WriteAllText(draft, mail.ToString(), new UTF8Encoding(false));
            return draft;
        }
    }
}
