// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook): one in-memory mail profile
// of stores, folders, mails and attachments. Redemption's stand-in (Redemption.cs) reads and writes the
// same objects, as MAPI is behind both.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderInbox = 6 }

    public enum OlBodyFormat { olFormatUnspecified, olFormatPlain, olFormatHTML, olFormatRichText }

    public delegate void ApplicationEvents_11_ItemLoadEventHandler(object Item);

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public delegate void StoresEvents_12_StoreAddEventHandler(Store Store);

    public delegate void ItemEvents_10_BeforeAttachmentReadEventHandler(Attachment Attachment, ref bool Cancel);

    public delegate void ItemEvents_10_BeforeAttachmentPreviewEventHandler(Attachment Attachment, ref bool Cancel);

    public interface ItemEvents_10_Event
    {
        event ItemEvents_10_BeforeAttachmentReadEventHandler BeforeAttachmentRead;
        event ItemEvents_10_BeforeAttachmentPreviewEventHandler BeforeAttachmentPreview;
    }

    /// <summary>A collection as Outlook's are: enumerable, counted and indexed from 1.</summary>
    public class OutlookCollection<T> : IEnumerable
    {
        internal readonly List<T> List = new List<T>();
        public int Count => List.Count;
        public T this[int index] => List[index - 1];
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
    }

    public class Application
    {
        private readonly Explorer _explorer;

        /// <summary>A profile whose default store is an Exchange mailbox on the named account.</summary>
        public Application(string accountName)
        {
            Session = new NameSpace();
            var mailbox = new Store(accountName, accountName, true);
            Session.Stores.List.Add(mailbox);
            _explorer = new Explorer { CurrentFolder = mailbox.GetRootFolder().Folders.Add("Inbox") };
        }

        public NameSpace Session { get; }

        public event ApplicationEvents_11_ItemLoadEventHandler ItemLoad;

        public Explorer ActiveExplorer() => _explorer;

        /// <summary>The user picks a mail: Outlook loads it afresh, then the explorer's selection changes.</summary>
        public void SelectItem(MailItem item)
        {
            item.Unload();
            ItemLoad?.Invoke(item);
            _explorer.Select(item);
        }
    }

    public class NameSpace
    {
        /// <summary>
        /// Gives the NameSpace itself, unlike Outlook, where MAPIOBJECT is the underlying MAPI
        /// session object.
        /// </summary>
        public object MAPIOBJECT => this;

        public Stores Stores { get; } = new Stores();

        /// <summary>Adds a personal-folders store from a file, as Outlook does, and raises Stores.StoreAdd.</summary>
        public void AddStore(object Store) => Stores.Add(new Store((string) Store, null, false));

        internal IEnumerable<MAPIFolder> AllFolders() => Stores.List.SelectMany(s => s.GetRootFolder().WithSubfolders());
    }

    public class Stores : OutlookCollection<Store>
    {
        public event StoresEvents_12_StoreAddEventHandler StoreAdd;

        internal void Add(Store store)
        {
            List.Add(store);
            StoreAdd?.Invoke(store);
        }
    }

    public class Store
    {
        private readonly MAPIFolder _root;

        internal Store(string displayName, string accountName, bool isDefaultMailbox)
        {
            DisplayName = displayName;
            AccountName = accountName;
            IsDefaultMailbox = isDefaultMailbox;
            _root = new MAPIFolder(displayName);
        }

        public string DisplayName { get; }
        public string StoreID { get; } = Guid.NewGuid().ToString("N");
        internal string AccountName { get; }
        internal bool IsDefaultMailbox { get; }

        public MAPIFolder GetRootFolder() => _root;
    }

    public class MAPIFolder
    {
        internal MAPIFolder(string name) { Name = name; }

        public string Name { get; }
        public string EntryID { get; } = Guid.NewGuid().ToString("N");
        public Folders Folders { get; } = new Folders();
        public Items Items { get; } = new Items();

        internal IEnumerable<MAPIFolder> WithSubfolders() => new[] {this}.Concat(Folders.List.SelectMany(f => f.WithSubfolders()));
    }

    public class Folders : OutlookCollection<MAPIFolder>
    {
        public MAPIFolder this[string name] => List.First(f => f.Name == name);

        /// <summary>
        /// The Type argument is ignored here, while Outlook uses it to set the new folder's default
        /// item type.
        /// </summary>
        public MAPIFolder Add(string Name, object Type = null)
        {
            var folder = new MAPIFolder(Name);
            List.Add(folder);
            return folder;
        }
    }

    public class Items : OutlookCollection<MailItem>
    {
        internal MailItem Add(string messageClass)
        {
            var mail = new MailItem(this) { MessageClass = messageClass };
            List.Add(mail);
            return mail;
        }
    }

    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; }
        public Selection Selection { get; private set; } = new Selection();
        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        internal void Select(MailItem item)
        {
            Selection = new Selection();
            Selection.List.Add(item);
            SelectionChange?.Invoke();
        }
    }

    public class Selection : OutlookCollection<object> { }

    public class MailItem : ItemEvents_10_Event
    {
        private readonly Items _parent;

        internal MailItem(Items parent) { _parent = parent; }

        public string EntryID { get; } = Guid.NewGuid().ToString("N");
        public string MessageClass { get; internal set; }
        public string Subject { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderEmailType { get; set; }
        public string SentOnBehalfOfName { get; set; }
        public bool Sent { get; set; }
        public bool UnRead { get; set; }
        public DateTime ReceivedTime { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public OlBodyFormat BodyFormat { get; set; }
        public Attachments Attachments { get; } = new Attachments();

        public event ItemEvents_10_BeforeAttachmentReadEventHandler BeforeAttachmentRead;
        public event ItemEvents_10_BeforeAttachmentPreviewEventHandler BeforeAttachmentPreview;

        /// <summary>
        /// Empty in this stub, unlike Outlook, which writes the item to its store; here an item is
        /// in its folder from creation and its properties change in memory.
        /// </summary>
        public void Save() { }

        /// <summary>
        /// Removes the item outright, unlike Outlook, which moves an item from any other folder to
        /// Deleted Items.
        /// </summary>
        public void Delete() => _parent.List.Remove(this);

        /// <summary>The user opens an attachment: Outlook asks BeforeAttachmentRead, then BeforeAttachmentPreview; true when none cancels.</summary>
        public bool OpenAttachment(Attachment attachment)
        {
            var cancel = false;
            BeforeAttachmentRead?.Invoke(attachment, ref cancel);
            if (!cancel)
                BeforeAttachmentPreview?.Invoke(attachment, ref cancel);
            return !cancel;
        }

        /// <summary>A loaded item's handlers go with it when Outlook lets it go.</summary>
        internal void Unload()
        {
            BeforeAttachmentRead = null;
            BeforeAttachmentPreview = null;
        }
    }

    public class Attachments : OutlookCollection<Attachment>
    {
        /// <summary>Attaches a copy of the file at Source.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            // Type, Position and any DisplayName that is not a string are ignored, whereas Outlook
            // uses Type for by-value, by-reference or embedded items and Position for the place in
            // the body.
            var path = (string) Source;
            var attachment = Add(File.ReadAllBytes(path));
            attachment.FileName = Path.GetFileName(path);
            attachment.DisplayName = DisplayName as string ?? attachment.FileName;
            return attachment;
        }

        internal Attachment Add(byte[] content)
        {
            var attachment = new Attachment(this, content);
            List.Add(attachment);
            return attachment;
        }
    }

    public class Attachment
    {
        private readonly Attachments _parent;

        internal Attachment(Attachments parent, byte[] content)
        {
            _parent = parent;
            Content = content;
        }

        internal byte[] Content { get; }
        internal string ContentId { get; set; }
        public string FileName { get; set; }
        public string DisplayName { get; set; }
        public int Index => _parent.List.IndexOf(this) + 1;
        public int Size => Content.Length;

        public void Delete() => _parent.List.Remove(this);
    }
}
