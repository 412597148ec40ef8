// Stand-in for the DevExpress.XtraEditors controls (ComboBoxEdit, TextEdit, SimpleButton,
// LabelControl, XtraScrollableControl), built on the Windows Forms controls they resemble.
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        /// <summary>
        /// Items are the combo box's own items.
        /// </summary>
        public RepositoryItemComboBox Properties { get; private set; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        /// <summary>
        /// The whole text must match the mask before the focus may leave; then the Validating
        /// handlers run.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            string mask = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(mask) && !Regex.IsMatch(Text, "^(" + mask + ")$"))
            {
                e.Cancel = true;
            }
            base.OnValidating(e);
        }
    }

    public class SimpleButton : Button
    {
    }

    public class LabelControl : Label
    {
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }
}

namespace DevExpress.Data
{
    public static class CurrencyDataController
    {
        /// <summary>
        /// Set before worker threads write into bound tables. The grids here always show such
        /// changes on their own thread, so the switch changes nothing.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
