// Stand-in for DevExpress.XtraEditors.Repository: the in-place editors that grid columns and
// editors carry.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        public string Name { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        /// <summary>
        /// Raised when the user ticks or clears a cell of a column that uses this editor.
        /// </summary>
        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(sender, EventArgs.Empty);
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public RepositoryItemComboBox() : this(new ComboBox())
        {
        }

        internal RepositoryItemComboBox(ComboBox owner)
        {
            Items = owner.Items;
        }

        public ComboBox.ObjectCollection Items { get; private set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }
    }

    public class MaskProperties
    {
        /// <summary>
        /// A regular expression that the whole text must match.
        /// </summary>
        public string EditMask { get; set; }
    }
}
