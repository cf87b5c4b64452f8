using System.Drawing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mail.MailBLClient.WinFTools
{
    /// <summary>
    /// The images of the folder list, one per kind of entry, all of one size. ImageList holds them under the
    /// names of these properties, for tree and list views.
    /// </summary>
    public class FolderListIcons
    {
        private Size _size;

        public FolderListIcons(Size size)
        {
            _size = size;
        }

        public Image AgencyFolder { get; set; }
        public Image Drafts { get; set; }
        public Image Folder { get; set; }
        public Image Inbox { get; set; }
        public Image Mailbox { get; set; }
        public Image Outbox { get; set; }
        public Image Search { get; set; }
        public Image Trash { get; set; }

        public ImageList ImageList
        {
            get
            {
                ImageList list = new ImageList();
                list.ImageSize = _size;
                add(list, "AgencyFolder", AgencyFolder);
                add(list, "Drafts", Drafts);
                add(list, "Folder", Folder);
                add(list, "Inbox", Inbox);
                add(list, "Mailbox", Mailbox);
                add(list, "Outbox", Outbox);
                add(list, "Search", Search);
                add(list, "Trash", Trash);
                return list;
            }
        }

        private static void add(ImageList list, string key, Image image)
        {
            if (image != null)
            {
                list.Images.Add(key, image);
            }
        }
    }
}
