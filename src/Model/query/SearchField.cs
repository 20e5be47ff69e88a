namespace OutlookAddon.Model.query
{
    /// <summary>
    /// The parts of a message that a simple search looks in
    /// </summary>
    public enum SearchField
    {
        Sender,
        Recipients,
        Subject,
        Body,
        Attachments
    }
}
