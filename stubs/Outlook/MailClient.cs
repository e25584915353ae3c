// Stand-in for the mail client's automation server (Outlook), which does not run here. It is built
// into OSIsoft.PB.Utilities, whose embedded Outlook declarations it completes and implements: a
// message that is sent or shown is written to the folder named by the setting MAIL_OUTBOX (default:
// the "outbox" folder in the temporary folder) as <time>.txt, its attachments copied beside it.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    [ComImport, Guid("9A4F5E0C-3B0D-4B8E-9C51-2F7E6D1A0C11")]
    public interface Attachment
    {
    }

    public class ApplicationClass : Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            // Only mail items are made here; any other item type gives null, while Outlook creates
            // the matching item.
            return ItemType == OlItemType.olMailItem ? new MailItem() : null;
        }

        public static string Outbox
        {
            get { return Environment.GetEnvironmentVariable("MAIL_OUTBOX") ?? Path.Combine(Path.GetTempPath(), "outbox"); }
        }

        private class MailItem : _MailItem, Attachments
        {
            private readonly List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();

            public Attachments Attachments { get { return this; } }
            public string Subject { get; set; }
            public string CC { get; set; }
            public string HTMLBody { get; set; }
            public string To { get; set; }
            public OlBodyFormat BodyFormat { get; set; }

            /// <summary>
            /// Source must be a file path string and Type and Position are ignored; Outlook also
            /// takes an item as Source.
            /// </summary>
            public Attachment Add(object Source, object Type, object Position, object DisplayName)
            {
                string path = (string)Source;
                if (!File.Exists(path))
                    throw new COMException("Cannot find the attachment " + path);
                files.Add(new KeyValuePair<string, string>(path, DisplayName as string ?? Path.GetFileName(path)));
                return new AttachedFile();
            }

            public IEnumerator GetEnumerator()
            {
                return files.GetEnumerator();
            }

            public void Display(object Modal)
            {
                Write("shown");
            }

            public void Send()
            {
                Write("sent");
            }

            private void Write(string how)
            {
                string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
                Directory.CreateDirectory(Outbox);
                var text = new StringBuilder();
                text.AppendLine("Status: " + how).AppendLine("To: " + To).AppendLine("CC: " + CC).AppendLine("Subject: " + Subject);
                foreach (var file in files)
                {
                    string copy = name + "-" + Path.GetFileName(file.Value);
                    File.Copy(file.Key, Path.Combine(Outbox, copy), true);
                    text.AppendLine("Attachment: " + copy);
                }
                text.AppendLine().AppendLine(HTMLBody);
                File.WriteAllText(Path.Combine(Outbox, name + ".txt"), text.ToString());
            }
        }

        private class AttachedFile : Attachment
        {
        }
    }
}
