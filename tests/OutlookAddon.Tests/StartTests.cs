/*
 * Checks what starting the add-in does to an Outlook Application shared by two Harness instances
 * in turn. The Archive Search folder is created in a store's root only when it is absent, and a
 * store added later gets its own folder. With a null password every active control except
 * AccountSettingsButton starts disabled; with the default password only NewSearchButton opens up.
 */
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace OutlookAddon.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Keeps only the folders named Archive Search, so Assert.Single proves there is exactly
        /// one.
        /// </summary>
        private static string[] ArchiveFolders(Store store) =>
            store.GetRootFolder().Folders.Cast<MAPIFolder>().Select(f => f.Name).Where(n => n == "Archive Search").ToArray();

        [Fact]
        public void StartMakesTheFolderOnceAndLoadsTheTabLocked()
        {
            // One Application is reused so that the second start sees the folder the first one
            // made.
            var outlook = new Application(OutlookHost.Host.MailboxAccount);
            using (var first = new Harness(password: null, outlook: outlook))
            {
                // Outlook interop collections are one-based, so Stores[1] is the first store.
                Assert.Single(ArchiveFolders(outlook.Session.Stores[1]));
                // Labels and separators are excluded; each remaining control's name is the failure
                // message.
                Assert.All(first.Host.Controls().Where(c => !(c is RibbonLabel || c is RibbonSeparator) && c.Name != "AccountSettingsButton"),
                    c => Assert.False(c.Enabled, c.Name));
            }

            using (var second = new Harness(outlook: outlook))
            {
                Assert.Single(ArchiveFolders(outlook.Session.Stores[1]));
                Assert.True(second.Control<RibbonButton>("NewSearchButton").Enabled);
                Assert.False(second.Control<RibbonButton>("SearchButton").Enabled);

                // A store added while the add-in runs also receives the folder.
                outlook.Session.AddStore("archive.pst");
                Assert.Single(ArchiveFolders(outlook.Session.Stores[2]));
            }
        }
    }
}
