/*
 * Mirrors archive search results as placeholder mail items in an Outlook folder and fills them in
 * on demand. AddItems creates one item per result, with sender, subject, date and one empty
 * attachment per archived attachment. It records each item's EntryID against the result's source
 * id. GetItemInfo maps the current selection back to that record. SelectMessage then writes the
 * body, recipients and attachment names into the item and remembers it as selected. Downloaded
 * content later replaces the matching empty attachment, and the preview handler blocks attachments
 * that are still empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using OutlookAddon.Model.response;
using Redemption;
using Exception = System.Exception;
using Settings = OutlookAddon.Properties.Settings;
using Store = Microsoft.Office.Interop.Outlook.Store;

namespace OutlookAddon.Model
{
    public partial class Archive
    {
        public MAPIFolder ArchiveFolder { get; private set; }

        public static string DefaultFolderName = "Archive Search";

        private readonly RDOSession _rdoSession;

        private readonly Microsoft.Office.Interop.Outlook.Application _application;

        private readonly string _folderName;

        private MessageDetailsView _selectedMessage;

        /// <summary>
        /// Set by SelectMessage and cleared by ClearItems. GetItemInfo, the preview handler and the
        /// attachment download read it.
        /// </summary>
        private MailItem _selectedOutlookMailItem;

        /// <summary>
        /// Maps the EntryID of each placeholder item to its MessageInfo. AddItems fills it and
        /// ClearItems empties it; Add throws if an EntryID repeats.
        /// </summary>
        private readonly Dictionary<string, MessageInfo> _olMessageInfoRelation;

        public Archive(string folderName)
        {
            _rdoSession = RedemptionLoader.new_RDOSession();
            // The Redemption session shares Outlook's MAPI session, so the items it writes are the
            // items Outlook shows.
            _rdoSession.MAPIOBJECT = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
            _application = Globals.ThisAddIn.Application;
            _olMessageInfoRelation = new Dictionary<string, MessageInfo>();
            _folderName = folderName;

            InitializeArchive();
        }

        /// <summary>
        /// True only for the default store of a primary or delegate Exchange mailbox whose account
        /// name contains the CommuniGate Pro Server text.
        /// </summary>
        private bool DetectCommuniGateStore(RDOStore store)
        {
            if (store.StoreKind == TxStoreKind.skPrimaryExchangeMailbox || store.StoreKind == TxStoreKind.skDelegateExchangeMailbox)
                if (store.Default)
                    return store.StoreAccount.Name.Contains("CommuniGate Pro Server");

            return false;
        }

        /// <summary>
        /// Reuses the subfolder with the configured name under parentFolder, or creates it as a
        /// mail folder, and makes it ArchiveFolder.
        /// </summary>
        private void SetSearchFolder(MAPIFolder parentFolder)
        {
            var subFolders = parentFolder.Folders;
            var searchFolderExists = false;

            if (subFolders.Cast<MAPIFolder>().Any(searchFolder => searchFolder.Name == _folderName))
            {
                ArchiveFolder = parentFolder.Folders[_folderName];
                searchFolderExists = true;
            }

            if (!searchFolderExists)
                ArchiveFolder = parentFolder.Folders.Add(_folderName, OlDefaultFolders.olFolderInbox);
        }

        /// <summary>
        /// Sets up the archive folder in the root of a newly added store.
        /// </summary>
        private void Stores_StoreAdd(Store store)
        {
            SetSearchFolder(store.GetRootFolder());
        }

        public int AddItems(IList<ConversationInfoView> archiveMessages)
        {
            // Reopens the folder through Redemption by EntryID. If that yields null, nothing is
            // added and 0 is returned.
            var folder = _rdoSession.GetFolderFromID(ArchiveFolder.EntryID);

            if (folder == null)
                return 0;

            _application.ActiveExplorer().CurrentFolder = ArchiveFolder;

            foreach (var message in archiveMessages)
            {
                var rdoMail = folder.Items.Add("IPM.Note");
                rdoMail.SenderEmailType = "SMTP";
                // Only the first From address is used for the address, the name and the
                // on-behalf-of name; an empty From list makes First() throw.
                rdoMail.SenderEmailAddress = message.ConversationHeader.From.First();
                rdoMail.SenderName = message.ConversationHeader.From.First();
                rdoMail.SentOnBehalfOfName = message.ConversationHeader.From.First();
                rdoMail.Subject = message.ConversationHeader.Subject;
                rdoMail.Sent = true;
                rdoMail.UnRead = true;

                if (message.ConversationHeader.SentDate.HasValue)
                    rdoMail.ReceivedTime = message.ConversationHeader.SentDate.GetValueOrDefault().ToLocalTime();
                
                // Adds zero-byte placeholders, one per archived attachment; for example,
                // AttachmentCount 3 gives three. SelectMessage names them by position later.
                for (var i = 0; i < message.SourceInfo.AttachmentCount; i++)
                {
                    rdoMail.Attachments.Add(new byte[0]);
                }
                rdoMail.Save();
                // EntryID is read after Save, which is why the mapping is recorded here.
                _olMessageInfoRelation.Add(rdoMail.EntryID, new MessageInfo(message.SourceInfo.Id));
            }

            // Returns the size of the whole mapping, so items from earlier AddItems calls count
            // too, not only this batch.
            return _olMessageInfoRelation.Count;
        }

        public void ClearItems()
        {
            var folder = _rdoSession.GetFolderFromID(ArchiveFolder.EntryID);

            if (folder == null)
                return;

            var rdoItems = folder.Items;

            // Deletes from the last index down to 1, because indices are 1-based and shift as
            // items are removed.
            for (var i = rdoItems.Count; i > 0; i--)
            {
                rdoItems[i].Delete();
            }

            // Resetting the selection makes any next selected item count as new in GetItemInfo.
            _olMessageInfoRelation.Clear();
            _selectedMessage = null;
            _selectedOutlookMailItem = null;
        }

        public MessageInfo GetItemInfo()
        {
            var explorer = _application.ActiveExplorer();

            // Answers only when the archive folder is current and exactly one item is selected.
            if (explorer.CurrentFolder.EntryID.Equals(ArchiveFolder.EntryID) && explorer.Selection.Count == 1)
            {
                var item = explorer.Selection[1];
                // Returns null when the item is already the selected message, so its details are
                // not fetched again; an item missing from the mapping throws KeyNotFoundException.
                if (item is MailItem mailItem && _olMessageInfoRelation.Count > 0)
                    if (_selectedOutlookMailItem == null || !mailItem.EntryID.Equals(_selectedOutlookMailItem.EntryID))
                        return _olMessageInfoRelation[mailItem.EntryID];
            }

            return null;
        }

        public void SelectMessage(MessageDetailsView messageDetails, bool isLoaded)
        {
            var selected = _application.ActiveExplorer().Selection[1];
            
            if (!(selected is MailItem mailItem))
                return;

            // When isLoaded is true, the item already holds its details and only the selection
            // state changes.
            if (!isLoaded)
            {
                var rdoMail = _rdoSession.GetMessageFromID(mailItem.EntryID);

                if (messageDetails.IsMessageBodyHtml())
                {
                    rdoMail.HTMLBody = messageDetails.Body;
                    rdoMail.BodyFormat = (int) OlBodyFormat.olFormatHTML;
                }
                else
                {
                    rdoMail.Body = messageDetails.Body;
                }

                // Recipients are joined with semicolons and HTML-decoded, e.g. ["a@x", "b@y"]
                // becomes a@x;b@y.
                rdoMail.To = HttpUtility.HtmlDecode(string.Join(";", messageDetails.Conversation.To));
                rdoMail.CC = HttpUtility.HtmlDecode(string.Join(";", messageDetails.Conversation.Cc));
                rdoMail.BCC = HttpUtility.HtmlDecode(string.Join(";", messageDetails.Conversation.Bcc));

                // Details map to placeholders by position: the n-th AttachmentView names the n-th
                // attachment, counting from 1, so more views than placeholders fail on the index.
                var index = 1;
                foreach (var attachmentView in messageDetails.Attachment)
                {
                    var rdoAttachment = rdoMail.Attachments[index];
                    rdoAttachment.FileName = attachmentView.Name;
                    rdoAttachment.DisplayName = attachmentView.Name;
                    rdoAttachment.ContentID = attachmentView.Id;
                    index += 1;
                }

                rdoMail.Save();

                // Caches the details on the item's MessageInfo, keyed by EntryID.
                _olMessageInfoRelation[mailItem.EntryID].AddMessageToCache(messageDetails);
            }
 
            _selectedMessage = messageDetails;
            _selectedOutlookMailItem = mailItem;
        }

        /// <summary>
        /// Outside the archive folder this does nothing. Otherwise it looks up the same attachment
        /// index on the selected message and cancels the preview if that attachment is still zero
        /// bytes, telling the user to download it first.
        /// </summary>
        private void AttachmentReadPreviewEventHandler(Attachment attachment, ref bool cancel)
        {
            var currentFolder = _application.ActiveExplorer().CurrentFolder;

            if (currentFolder == null || !currentFolder.EntryID.Equals(ArchiveFolder.EntryID))
                return;

            var rdoMail = _rdoSession.GetMessageFromID(_selectedOutlookMailItem.EntryID);

            cancel = rdoMail.Attachments[attachment.Index].FileSize == 0;

            if (cancel)
                MessageBox.Show("Attachment not yet downloaded. Please download using the Download Attachment button on the Archive Tab.", "Archive Search", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Finds the first attachment whose file name matches and writes the content to a temp file
        /// named after it; Path.GetFileName strips any directory part. It then swaps the
        /// placeholder for that file under the same display name, deletes the temp file and saves.
        /// If no attachment matches, nothing happens.
        /// </summary>
        public void AddDownloadedAttachmentToSelectedMessage(byte[] attachmentContent, AttachmentView attachment)
        {
            foreach (Attachment mailAttachment in _selectedOutlookMailItem.Attachments)
            {
                if (!mailAttachment.FileName.Equals(attachment.Name)) 
                    continue;
                
                var filePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(attachment.Name));
                
                File.WriteAllBytes(filePath, attachmentContent);
                // The loop returns right after this delete, so the changed collection is not
                // enumerated again.
                mailAttachment.Delete();
                _selectedOutlookMailItem.Attachments.Add(filePath, Type.Missing, Type.Missing, attachment.Name);
                File.Delete(filePath);
                _selectedOutlookMailItem.Save();
                
                return;
            }
        }

        public bool IsSelectedEmailLoaded(string selectedItemId)
        {
            return false;
        }
    }
}
