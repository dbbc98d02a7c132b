// Stand-in for DevExpress XtraEditors' LookUpEdit: a ComboBox that lists the DataSource's
// DisplayMember and keeps its ValueMember as EditValue. Only what PageSettingsControl calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ComboBox
    {
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new LookUpEditProperties(this);
            SelectedValueChanged += (sender, e) => EditValueChanged?.Invoke(this, e);
        }

        public LookUpEditProperties Properties { get; private set; }

        /// <summary>
        /// Raised when the selection, and so EditValue, changes. A binding of EditValue listens to it.
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// The ValueMember of the selected item.
        /// </summary>
        [Bindable(true)]
        public object EditValue
        {
            get { return SelectedValue; }
            set { SelectedValue = value; }
        }
    }

    /// <summary>
    /// The settings of a LookUpEdit. DisplayMember, ValueMember and DataSource are those of the
    /// ComboBox.
    /// </summary>
    public class LookUpEditProperties : ISupportInitialize
    {
        private readonly ComboBox m_owner;

        public LookUpEditProperties(ComboBox owner)
        {
            m_owner = owner;
            Columns = new List<LookUpColumnInfo>();
            Buttons = new List<EditorButton>();
        }

        public List<LookUpColumnInfo> Columns { get; private set; }

        public List<EditorButton> Buttons { get; private set; }

        public bool ShowHeader { get; set; }

        public string DisplayMember
        {
            get { return m_owner.DisplayMember; }
            set { m_owner.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return m_owner.ValueMember; }
            set { m_owner.ValueMember = value; }
        }

        public object DataSource
        {
            get { return m_owner.DataSource; }
            set { m_owner.DataSource = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
