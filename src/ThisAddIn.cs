/*
 * Builds the add-in's object graph on Startup: one User, seeded from the saved per-page count, is
 * shared by the HTTP client, search service and both controllers, which the service locator then
 * serves. Ribbon events depend on that locator being set and on the ribbon field filled by
 * CreateRibbonObjects.
 */
using System;
using CommonServiceLocator;
using Microsoft.Office.Tools.Ribbon;
using OutlookAddon.Api;
using OutlookAddon.Controller;
using OutlookAddon.Model;
using OutlookAddon.Properties;

namespace OutlookAddon
{
    public partial class ThisAddIn
    {
        private ArchiveRibbon _archiveRibbon;

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            var user = new User(Settings.Default.NumPerPage);
            var searchService = new SimpleSearchService(new Client.HttpClient(user));
            var archive = new Archive(Archive.DefaultFolderName);
            var serviceLocator = new AddInServiceLocator(new UserSettingsController(user),
                new SearchController(searchService, archive, user));

            // The provider lambda returns the same locator every time, so each lookup gets the
            // same controller instances.
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
            // The lambda reads _archiveRibbon when the event fires, not now, so it uses whatever
            // CreateRibbonObjects stored.
            Application.ActiveExplorer().SelectionChange += () => _archiveRibbon.OnItemClick();
        }

        protected override IRibbonExtension[] CreateRibbonObjects()
        {
            return new IRibbonExtension[] {_archiveRibbon = new ArchiveRibbon()};
        }

        private void InternalStartup()
        {
            // Initialize in the designer part calls this, so the handler is hooked before Startup
            // is raised.
            this.Startup += new EventHandler(ThisAddIn_Startup);
        }
    }
}
