/*
 * Drives the archive add-in through a Harness with scripted ribbon commands and checks what
 * selecting a search result and downloading its attachments do to the mail items in the results
 * folder. Each test searches first, because selection and download act on the loaded results. The
 * helpers read back attachment names and sizes, the download drop-down labels and the shared
 * enabled state of the three download controls. Disposing addIn.Service makes later archive calls
 * fail, so the tests can check what the add-in keeps or shows once the service is gone.
 */
using System;
using System.Linq;
using ArchiveService;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace OutlookAddon.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// Lists each attachment as name and size, comma-joined in collection order; the tests
        /// expect size 0 for an attachment whose content has not been downloaded yet.
        /// </summary>
        private static string Attachments(MailItem mail) =>
            string.Join(", ", mail.Attachments.Cast<Attachment>().Select(a => $"{a.FileName} {a.Size}"));

        private static string[] Downloads(Harness addIn) =>
            addIn.Control<RibbonDropDown>("DlAttmntDropDown").Items.Select(i => i.Label).ToArray();

        /// <summary>
        /// Distinct().Single() throws if the three controls disagree, so the helper checks that
        /// they switch together and returns their common state.
        /// </summary>
        private static bool DownloadEnabled(Harness addIn) => new[] {"DlAttmntButton", "DlAttmntDropDown", "AllAttmntsCheckBox"}
            .Select(name => addIn.Control<RibbonControl>(name).Enabled).Distinct().Single();

        [Fact]
        public void SelectingAResultWritesItsDetailsAndFetchesThemOnce()
        {
            using (var addIn = new Harness())
            {
                addIn.Search("budget 2019", "SubjectCheckBox");
                addIn.Run("select 1");
                var html = addIn.Mails[0];
                Assert.Equal("<html><body><p>Thanks Bob, looks fine.</p></body></html>", html.HTMLBody);
                Assert.Equal(OlBodyFormat.olFormatHTML, html.BodyFormat);
                Assert.Equal(("bob@example.test", "Carol <carol@example.test>", ""), (html.To, html.CC, html.BCC));
                // The first result has no attachments, so the drop-down stays empty and the
                // download controls stay disabled.
                Assert.Empty(Downloads(addIn));
                Assert.False(DownloadEnabled(addIn));

                addIn.Run("select 2");
                var plain = addIn.Mails[1];
                Assert.Equal(("Hi Alice, the budget for 2019 is attached.", null), (plain.Body, plain.HTMLBody));
                Assert.Equal("alice@example.test", plain.To);
                Assert.Equal("budget-2019.csv 0", Attachments(plain));
                Assert.Equal(new[] {"budget-2019.csv"}, Downloads(addIn));
                Assert.True(DownloadEnabled(addIn));

                // Re-selecting result 1 with the service gone must still leave the drop-down
                // empty, because that result's details are not fetched a second time.
                addIn.Service.Dispose();
                addIn.Run("select 1");
                Assert.Empty(Downloads(addIn));
            }
        }

        [Fact]
        public void DownloadReplacesTheEmptyAttachmentsAndTheGuardLetsOnlyDownloadedOnesOpen()
        {
            using (var addIn = new Harness())
            {
                addIn.Search("offsite", "SubjectCheckBox");
                // The offsite result has one attachment; after the download it holds 12 bytes, and
                // no message is shown.
                addIn.Run("select 1", "click DlAttmntButton");
                Assert.Equal(OlBodyFormat.olFormatHTML, addIn.Mails[0].BodyFormat);
                Assert.Equal("agenda.txt 12", Attachments(addIn.Mails[0]));
                Assert.Empty(addIn.Shown);

                addIn.Search("holiday", "SubjectCheckBox");
                // Opening the second attachment before it is downloaded returns "cancelled" and
                // shows the guard message.
                Assert.Equal("cancelled", addIn.Run("select 1", "open 2"));
                Assert.Equal(new[] {"Attachment not yet downloaded. Please download using the Download Attachment button on the Archive Tab."}, addIn.Shown);

                // Picking drop-down item 2 downloads only that attachment: lake-1 stays at 0 bytes
                // and lake-2 becomes 18, which is then allowed to open.
                addIn.Run("pick DlAttmntDropDown 2", "click DlAttmntButton");
                var mail = addIn.Mails[0];
                Assert.Equal("lake-1.txt 0, lake-2.txt 18", Attachments(mail));
                Assert.Equal("opened lake-2.txt (18 bytes)", addIn.Run("open 2"));

                addIn.Run("click AllAttmntsCheckBox");
                Assert.False(addIn.Control<RibbonDropDown>("DlAttmntDropDown").Enabled);
                addIn.Run("click DlAttmntButton");
                // Sorting by name keeps the check independent of where the replaced attachments
                // end up in the collection.
                Assert.Equal("lake-1.txt 11, lake-2.txt 18", string.Join(", ", mail.Attachments.Cast<Attachment>()
                    .OrderBy(a => a.FileName).Select(a => $"{a.FileName} {a.Size}")));
                Assert.Single(addIn.Shown);

                // The port is read before disposal so that a new server can be started on the same
                // address.
                var port = new Uri(addIn.Service.BaseUrl).Port;
                addIn.Service.Dispose();
                addIn.Run("click DlAttmntButton");
                using (new ArchiveServer(port, 3600)) // restarted, it no longer knows the add-in's token
                    addIn.Run("click DlAttmntButton");
                // Skip(1) passes the earlier guard message; both failed downloads, with the
                // service down and then restarted, add the same error.
                Assert.Equal(Enumerable.Repeat("Error while downloading the attachments!", 2), addIn.Shown.Skip(1));
            }
        }
    }
}
