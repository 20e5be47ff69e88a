using System.Windows.Forms;

namespace OutlookAddon
{
    /// <summary>
    /// The archive account's e-mail and password, and how many results a search loads at a time
    /// </summary>
    public partial class UserAccountForm : Form
    {
        public UserAccountForm()
        {
            InitializeComponent();
        }
    }
}
