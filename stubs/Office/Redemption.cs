// Stand-in for Redemption (RDO): a second view on the Outlook stand-in's in-memory profile, joined to it
// through MAPIOBJECT, so that what either side writes the other reads.
using System.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public enum TxStoreKind { skUnknown, skPstAnsi, skPstUnicode, skPrimaryExchangeMailbox, skDelegateExchangeMailbox }

    public static class RedemptionLoader
    {
        public static RDOSession new_RDOSession() => new RDOSession();
    }

    public class RDOSession
    {
        private NameSpace _profile;

        public object MAPIOBJECT
        {
            get => _profile;
            set => _profile = (NameSpace) value;
        }

        public RDOStore GetStoreFromID(string storeId) =>
            new RDOStore(_profile.Stores.List.First(s => s.StoreID == storeId));

        public RDOFolder GetFolderFromID(string entryId)
        {
            // An unknown entry ID gives null in this stub, unlike Redemption, which raises an
            // error.
            var folder = _profile.AllFolders().FirstOrDefault(f => f.EntryID == entryId);
            return folder == null ? null : new RDOFolder(folder);
        }

        public RDOMail GetMessageFromID(string entryId) =>
            new RDOMail(_profile.AllFolders().SelectMany(f => f.Items.List).First(m => m.EntryID == entryId));
    }

    public class RDOStore
    {
        private readonly Store _store;

        internal RDOStore(Store store) { _store = store; }

        /// <summary>
        /// Any store that is not the default mailbox reports skPstUnicode here, whereas Redemption
        /// reads the kind from the store, so delegate mailboxes and ANSI PST files can give other
        /// values.
        /// </summary>
        public TxStoreKind StoreKind => _store.IsDefaultMailbox ? TxStoreKind.skPrimaryExchangeMailbox : TxStoreKind.skPstUnicode;
        public bool Default => _store.IsDefaultMailbox;
        public RDOAccount StoreAccount => new RDOAccount { Name = _store.AccountName };
    }

    public class RDOAccount
    {
        public string Name { get; internal set; }
    }

    public class RDOFolder
    {
        internal RDOFolder(MAPIFolder folder) { Items = new RDOItems(folder.Items); }

        public RDOItems Items { get; }
    }

    public class RDOItems
    {
        private readonly Items _items;

        internal RDOItems(Items items) { _items = items; }

        public int Count => _items.Count;
        public RDOMail this[int index] => new RDOMail(_items[index]);

        public RDOMail Add(object Type) => new RDOMail(_items.Add((string) Type));
    }

    public class RDOMail
    {
        private readonly MailItem _mail;

        internal RDOMail(MailItem mail)
        {
            _mail = mail;
            Attachments = new RDOAttachments(mail.Attachments);
        }

        public string EntryID => _mail.EntryID;
        public string Subject { get => _mail.Subject; set => _mail.Subject = value; }
        public string SenderName { get => _mail.SenderName; set => _mail.SenderName = value; }
        public string SenderEmailAddress { get => _mail.SenderEmailAddress; set => _mail.SenderEmailAddress = value; }
        public string SenderEmailType { get => _mail.SenderEmailType; set => _mail.SenderEmailType = value; }
        public string SentOnBehalfOfName { get => _mail.SentOnBehalfOfName; set => _mail.SentOnBehalfOfName = value; }
        public bool Sent { get => _mail.Sent; set => _mail.Sent = value; }
        public bool UnRead { get => _mail.UnRead; set => _mail.UnRead = value; }
        public System.DateTime ReceivedTime { get => _mail.ReceivedTime; set => _mail.ReceivedTime = value; }
        public string To { get => _mail.To; set => _mail.To = value; }
        public string CC { get => _mail.CC; set => _mail.CC = value; }
        public string BCC { get => _mail.BCC; set => _mail.BCC = value; }
        public string Body { get => _mail.Body; set => _mail.Body = value; }
        public string HTMLBody { get => _mail.HTMLBody; set => _mail.HTMLBody = value; }
        public int BodyFormat { get => (int) _mail.BodyFormat; set => _mail.BodyFormat = (OlBodyFormat) value; }
        public RDOAttachments Attachments { get; }

        public void Save() => _mail.Save();

        public void Delete() => _mail.Delete();
    }

    public class RDOAttachments
    {
        private readonly Attachments _attachments;

        internal RDOAttachments(Attachments attachments) { _attachments = attachments; }

        public RDOAttachment this[int index] => new RDOAttachment(_attachments[index]);

        /// <summary>Attaches the given bytes.</summary>
        public RDOAttachment Add(object Source) => new RDOAttachment(_attachments.Add((byte[]) Source));
    }

    public class RDOAttachment
    {
        private readonly Attachment _attachment;

        internal RDOAttachment(Attachment attachment) { _attachment = attachment; }

        public string FileName { get => _attachment.FileName; set => _attachment.FileName = value; }
        public string DisplayName { get => _attachment.DisplayName; set => _attachment.DisplayName = value; }
        public string ContentID { get => _attachment.ContentId; set => _attachment.ContentId = value; }
        public int FileSize => _attachment.Size;
    }
}
