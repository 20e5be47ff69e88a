// Stand-in for Outlook as the add-in's host: it loads the add-in as Outlook and the VSTO runtime do
// (ThisAddIn's Startup, then the ribbon and its Load) and carries out the user's typed actions on the
// ribbon and the explorer, printing what Outlook would show.
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using OutlookAddon;

namespace OutlookHost
{
    public class Host
    {
        public const string MailboxAccount = "CommuniGate Pro Server";

        public Host(Application outlook) { Outlook = outlook; }

        public Application Outlook { get; }

        public RibbonBase Ribbon { get; private set; }

        public void Start()
        {
            var hostItems = new ServiceContainer();
            hostItems.AddService(typeof(Application), Outlook);
            Ribbon = (RibbonBase) new ThisAddIn(new Factory(), hostItems).Load().Single();
            Ribbon.RaiseLoad();
        }

        /// <summary>The controls the user can see: those of hidden groups are left out.</summary>
        public IEnumerable<RibbonControl> Controls() => Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(Visible);

        /// <summary>
        /// A control whose own Visible is false is still listed by show, marked hidden, and can
        /// still be clicked or typed into, whereas Outlook does not show it at all.
        /// </summary>
        private static IEnumerable<RibbonControl> Visible(RibbonControl control) =>
            !(control is RibbonGroup group) ? new[] {control} : group.Visible ? group.Items.SelectMany(Visible) : new RibbonControl[0];

        public T Control<T>(string name) where T : RibbonControl => Controls().OfType<T>().Single(c => c.Name == name);

        public IEnumerable<MailItem> Mails() => Outlook.ActiveExplorer().CurrentFolder.Items.Cast<MailItem>();

        /// <summary>Carries out one typed command and returns what Outlook shows for it.</summary>
        public string Execute(string line)
        {
            var words = line.Trim().Split(new[] {' '}, 3);
            var name = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "click":
                    return Control<RibbonControl>(name).RaiseClick() ? "" : name + " is disabled";
                case "type":
                    var box = Control<RibbonEditBox>(name);
                    if (!box.Enabled)
                        return name + " is disabled";
                    box.Text = words.Length > 2 ? words[2] : "";
                    return "";
                case "pick":
                    var dropDown = Control<RibbonDropDown>(name);
                    if (!dropDown.Enabled)
                        return name + " is disabled";
                    dropDown.SelectedItem = dropDown.Items[int.Parse(words[2]) - 1];
                    return "";
                case "select":
                    Outlook.SelectItem(Mails().ElementAt(int.Parse(name) - 1));
                    return "";
                case "open":
                    var mail = (MailItem) Outlook.ActiveExplorer().Selection[1];
                    var attachment = mail.Attachments[int.Parse(name)];
                    return mail.OpenAttachment(attachment) ? $"opened {attachment.FileName} ({attachment.Size} bytes)" : "cancelled";
                case "show":
                    return Show();
                default:
                    return "commands: click NAME, type NAME TEXT, pick NAME N, select N, open N, show, quit";
            }
        }

        private string Show()
        {
            var text = new StringBuilder();
            foreach (var control in Controls())
            {
                text.Append($"{control.Name} \"{control.Label}\"");
                if (control is RibbonEditBox box)
                    text.Append($" text=\"{box.Text}\"");
                if (control is RibbonCheckBox checkBox)
                    text.Append(checkBox.Checked ? " checked" : " unchecked");
                if (control is RibbonDropDown dropDown)
                    text.Append($" items=[{string.Join(", ", dropDown.Items.Select(i => i.Label))}] selected=\"{dropDown.SelectedItem?.Label}\"");
                text.AppendLine((control.Enabled ? " enabled" : " disabled") + (control.Visible ? "" : " hidden"));
            }

            var folder = Outlook.ActiveExplorer().CurrentFolder;
            text.AppendLine($"Folder \"{folder.Name}\": {folder.Items.Count} mail(s)");
            var index = 1;
            foreach (var mail in Mails())
            {
                var body = string.IsNullOrEmpty(mail.HTMLBody) ? mail.Body ?? "" : mail.HTMLBody;
                text.AppendLine($"{index++}. {(mail.UnRead ? "unread" : "read")} | From: {mail.SenderName} | Subject: {mail.Subject} | " +
                                $"Received: {mail.ReceivedTime:yyyy-MM-dd HH:mm} | To: {mail.To} | Cc: {mail.CC} | Bcc: {mail.BCC} | " +
                                $"Body: {new string(body.Take(60).ToArray())} | Attachments: " +
                                string.Join(", ", mail.Attachments.Cast<Attachment>().Select(a => $"{a.FileName} ({a.Size} bytes)")));
            }
            return text.ToString().TrimEnd();
        }
    }
}
