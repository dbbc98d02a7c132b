/*
 * A page setup editor with a paper size lookup, a landscape check box and four margin text boxes,
 * all bound through one BindingSource. The constructor builds the controls and then wires the
 * bindings, which need bsData and the editors to exist. PageValue swaps the bound object, so every
 * editor follows whichever PageSettings is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Jalbeno.Framework.Annotations;
using Jalbeno.Framework.Tools;

namespace Jalbeno.Framework.Forms.Controls
{
    public class PageSettingsControl : ColumnControl
    {
        private IContainer components;
        private LookUpEdit cboPaperKind;
        private CheckBox chkLandscape;
        private TextBox txtTop;
        private TextBox txtLeft;
        private TextBox txtRight;
        private TextBox txtBottom;
        private Label lblLeft;
        private Label lblTop;
        private Label lblBottom;
        private Label lblPageFormat;
        private Label lblRight;
        private BindingSource bsData;

        public PageSettingsControl()
        {
            InitializeComponent();
            InitializeDataBinding();
        }

        private void InitializeDataBinding()
        {
            // Binding to the type first lets the named property bindings below be created before
            // any PageSettings instance exists. Until PageValue is set, the getter returns null,
            // because the data source is then a Type.
            bsData.DataSource = typeof(PageSettings);
            cboPaperKind.Properties.Columns.Add(new LookUpColumnInfo("Value"));

            cboPaperKind.Properties.DisplayMember = "Value";
            // Each list item's Key goes into EditValue and so into PaperKind. Its Value column is
            // what the user sees, and ShowHeader false hides that column's caption.
            cboPaperKind.Properties.ValueMember = "Key";

            cboPaperKind.Properties.ShowHeader = false;
            cboPaperKind.Properties.DataSource = ts_Tools.EnumToList<System.Drawing.Printing.PaperKind>();

            // Data member names must match PageSettings property names exactly, including the
            // casing of LandScape.
            cboPaperKind.DataBindings.Add("EditValue", bsData, "PaperKind");
            chkLandscape.DataBindings.Add("Checked", bsData, "LandScape");

            txtBottom.DataBindings.Add("Text", bsData, "Bottom");
            txtTop.DataBindings.Add("Text", bsData, "Top");
            txtLeft.DataBindings.Add("Text", bsData, "Left");
            txtRight.DataBindings.Add("Text", bsData, "Right");
        }

        /// <summary>
        /// Die PageValue Eigenschaft liefert die PageSettings Eigenschaften für Bericht, Form-Druck und E-Mail-Versand.
        /// </summary>
        [CanBeNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PageSettings PageValue
        {
            // Returns null whenever the data source is not a PageSettings instance, including
            // before any value was assigned.
            get { return bsData.DataSource as PageSettings; }
            set { bsData.DataSource = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageSettingsControl));
            cboPaperKind = new LookUpEdit();
            chkLandscape = new CheckBox();
            txtTop = new TextBox();
            txtLeft = new TextBox();
            txtRight = new TextBox();
            txtBottom = new TextBox();
            lblTop = new Label();
            lblLeft = new Label();
            lblBottom = new Label();
            lblPageFormat = new Label();
            lblRight = new Label();
            bsData = new BindingSource(components);
            pnlRight.SuspendLayout();
            pnlLeft.SuspendLayout();
            ((ISupportInitialize)cboPaperKind.Properties).BeginInit();
            ((ISupportInitialize)bsData).BeginInit();
            SuspendLayout();
            // 
            // pnlRight
            // 
            pnlRight.Controls.Add(txtBottom);
            pnlRight.Controls.Add(txtTop);
            pnlRight.Controls.Add(txtRight);
            pnlRight.Controls.Add(chkLandscape);
            pnlRight.Controls.Add(cboPaperKind);
            pnlRight.Controls.Add(txtLeft);
            resources.ApplyResources(pnlRight, "pnlRight");
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(lblPageFormat);
            pnlLeft.Controls.Add(lblTop);
            pnlLeft.Controls.Add(lblBottom);
            pnlLeft.Controls.Add(lblRight);
            pnlLeft.Controls.Add(lblLeft);
            resources.ApplyResources(pnlLeft, "pnlLeft");
            // 
            // cboPaperKind
            // 
            resources.ApplyResources(cboPaperKind, "cboPaperKind");
            cboPaperKind.Name = "cboPaperKind";
            cboPaperKind.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)resources.GetObject("cboPaperKind.Properties.Buttons"))
            });
            // 
            // chkLandscape
            // 
            resources.ApplyResources(chkLandscape, "chkLandscape");
            chkLandscape.Name = "chkLandscape";
            chkLandscape.UseVisualStyleBackColor = true;
            // 
            // txtTop
            // 
            resources.ApplyResources(txtTop, "txtTop");
            txtTop.Name = "txtTop";
            // 
            // txtLeft
            // 
            resources.ApplyResources(txtLeft, "txtLeft");
            txtLeft.Name = "txtLeft";
            // 
            // txtRight
            // 
            resources.ApplyResources(txtRight, "txtRight");
            txtRight.Name = "txtRight";
            // 
            // txtBottom
            // 
            resources.ApplyResources(txtBottom, "txtBottom");
            txtBottom.Name = "txtBottom";
            // 
            // lblTop
            // 
            resources.ApplyResources(lblTop, "lblTop");
            lblTop.Name = "lblTop";
            // 
            // lblLeft
            // 
            resources.ApplyResources(lblLeft, "lblLeft");
            lblLeft.Name = "lblLeft";
            // 
            // lblBottom
            // 
            resources.ApplyResources(lblBottom, "lblBottom");
            lblBottom.Name = "lblBottom";
            // 
            // lblPageFormat
            // 
            resources.ApplyResources(lblPageFormat, "lblPageFormat");
            lblPageFormat.Name = "lblPageFormat";
            // 
            // lblRight
            // 
            resources.ApplyResources(lblRight, "lblRight");
            lblRight.Name = "lblRight";
            // 
            // PageSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Name = "PageSettingsControl";
            pnlRight.ResumeLayout(false);
            pnlRight.PerformLayout();
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            ((ISupportInitialize)cboPaperKind.Properties).EndInit();
            ((ISupportInitialize)bsData).EndInit();
            ResumeLayout(false);
        }
    }
}
