using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ArchiveService;
using Application = Microsoft.Office.Interop.Outlook.Application;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;
using Microsoft.Office.Tools.Ribbon;
using OutlookAddon.Properties;
using OutlookHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookAddon.Tests
{
    /// <summary>
    /// The add-in loaded by the host program into a fresh profile, with the archive service stand-in on a free port.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        public const string Email = "alice@example.test";

        public Harness(string password = "alice-pass", int resultsPerLoad = 3, int tokenLifetime = 3600, Application outlook = null)
        {
            _ = Settings.Default.NumPerPage; // loads the settings: Mono's Reset skips those not loaded yet
            Settings.Default.Reset();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            Service = new ArchiveServer(port, tokenLifetime);
            Settings.Default["ServiceUrl"] = Service.BaseUrl;
            Settings.Default.NumPerPage = resultsPerLoad;
            if (password != null)
                CredentialManager.WriteCredential(Email, password);
            Host = new Host(outlook ?? new Application(Host.MailboxAccount));
            Host.Start();
        }

        public ArchiveServer Service { get; }

        public Host Host { get; }

        /// <summary>What the add-in's message boxes said, and the titles of its other windows.</summary>
        public List<string> Shown { get; } = new List<string>();

        public T Control<T>(string name) where T : RibbonControl => Host.Control<T>(name);

        public string Label(string name) => Control<RibbonControl>(name).Label;

        public string Text(string name) => Control<RibbonEditBox>(name).Text;

        public List<MailItem> Mails => Host.Mails().ToList();

        /// <summary>Runs typed commands and gives what they printed; each window the add-in opens gets the next answer, or is closed.</summary>
        public string Run(IEnumerable<string> commands, params Action<Form>[] answers)
        {
            var pending = new Queue<Action<Form>>(answers);
            var answered = new HashSet<Form>();
            using (var timer = new Timer {Interval = 50})
            {
                timer.Tick += (sender, e) =>
                {
                    var form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && answered.Add(f));
                    if (form == null)
                        return;
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(text?.GetValue(form) as string ?? form.Text);
                    if (pending.Count > 0)
                        pending.Dequeue()(form);
                    else
                        form.Close();
                };
                timer.Start();
                return string.Join("\n", commands.Select(Host.Execute).Where(output => output != ""));
            }
        }

        public string Run(params string[] commands) => Run(commands, new Action<Form>[0]);

        /// <summary>Fills in the account dialog and presses OK.</summary>
        public static Action<Form> Account(string email, string password, string resultsPerLoad) => form =>
        {
            var dialog = (UserAccountForm) form;
            dialog.UserNameBox.Text = email;
            dialog.PasswordBox.Text = password;
            dialog.ResultsPerLoadList.SelectedItem = resultsPerLoad;
            dialog.DialogResult = DialogResult.OK;
        };

        /// <summary>A new search for the text in the ticked fields.</summary>
        public string Search(string text, params string[] fields) =>
            Run(new[] {"click NewSearchButton", "type SearchText " + text}.Concat(fields.Select(f => "click " + f)).Concat(new[] {"click SearchButton"}));

        public void Dispose() => Service.Dispose();
    }
}
