// Stand-in for MAPI, the system mail client, which the card editor cannot reach here: the message
// (subject, body and attachment paths) is written to card-editor-mail.txt in the temp folder, so a
// run can see what was sent.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    public class MAPI
    {
        private static readonly string MailFile = Path.Combine(Path.GetTempPath(), "card-editor-mail.txt");

        private List<string> _attachments = new List<string>();

        public void AddAttachment(string path)
        {
            _attachments.Add(path);
        }

        /// <summary>
        /// Writes the message in place of the mail window; a later message replaces it.
        /// </summary>
        public void SendMailPopup(string subject, string body)
        {
            StringBuilder message = new StringBuilder();
            message.AppendLine("Subject: " + subject);
            foreach (string attachment in _attachments)
            {
                message.AppendLine("Attachment: " + attachment);
            }
            message.AppendLine();
            message.AppendLine(body);
            File.WriteAllText(MailFile, message.ToString());
        }
    }
}
