// Stand-in for Outlook's interop types (Outlook is a host program that is not on this machine).
// Only the members that MapiMailMessage.SendMailviaOutlook and Attachments.cs use; COM, which
// would hand out the real objects, does not exist under Mono.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    public interface Application
    {
        object CreateItem(OlItemType ItemType);
    }

    public interface MailItem
    {
        string Subject { get; set; }
        string Body { get; set; }
        Attachments Attachments { get; }
    }

    public interface Attachment
    {
    }
}
