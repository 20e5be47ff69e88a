using System.Windows.Forms;

namespace OutlookAddon
{
    /// <summary>
    /// A calendar to pick a search date from
    /// </summary>
    public partial class DatePicker : Form
    {
        public DatePicker()
        {
            InitializeComponent();
        }
    }
}
