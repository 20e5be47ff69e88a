using Microsoft.Office.Interop.Outlook;

namespace OutlookAddon.Model
{
    public partial class Archive
    {
        /// <summary>
        /// Finds or makes the archive folder in the mailbox store, and follows the stores and items that
        /// Outlook adds and loads later
        /// </summary>
        private void InitializeArchive()
        {
            foreach (Store store in _application.Session.Stores)
            {
                if (DetectCommuniGateStore(_rdoSession.GetStoreFromID(store.StoreID)))
                    SetSearchFolder(store.GetRootFolder());
            }

            _application.Session.Stores.StoreAdd += Stores_StoreAdd;
            _application.ItemLoad += Application_ItemLoad;
        }

        private void Application_ItemLoad(object item)
        {
            if (!(item is ItemEvents_10_Event itemEvents))
                return;

            itemEvents.BeforeAttachmentRead += AttachmentReadPreviewEventHandler;
            itemEvents.BeforeAttachmentPreview += AttachmentReadPreviewEventHandler;
        }
    }
}
