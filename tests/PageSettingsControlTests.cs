/*
 * Checks that PageSettingsControl shows a PageSettings object in its editors and writes validated
 * edits back into that same object. xUnit builds a new instance for each test, so each test gets a
 * fresh form, control and settings.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalbeno.Framework.Forms.Controls;
using Xunit;

namespace Jalbeno.Framework.Forms.Controls.Tests
{
    public class PageSettingsControlTests
    {
        private readonly Form m_form = new Form();
        private readonly PageSettingsControl m_control = new PageSettingsControl();
        private readonly PageSettings m_settings = new PageSettings
        {
            PaperKind = PaperKind.A4, LandScape = true, Top = 10, Bottom = 20, Left = 15, Right = 25
        };

        public PageSettingsControlTests()
        {
            m_form.Controls.Add(m_control);
            // Showing the form makes the editors visible, and ValidateChildren needs that before
            // it raises their validation events.
            m_form.Show();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested panels too; an unknown name throws on [0], and a control of another
            // type throws on the cast.
            return (T)m_control.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ShowsThePageSettingsAndWritesEditsBack()
        {
            Assert.Null(m_control.PageValue);
            m_control.PageValue = m_settings;

            // EditValue is the combo's SelectedValue, so the boxed PaperKind itself is compared.
            Assert.Equal(PaperKind.A4, Find<LookUpEdit>("cboPaperKind").EditValue);
            Assert.True(Find<CheckBox>("chkLandscape").Checked);
            Assert.Equal("10", Find<TextBox>("txtTop").Text);
            Assert.Equal("20", Find<TextBox>("txtBottom").Text);
            Assert.Equal("15", Find<TextBox>("txtLeft").Text);
            Assert.Equal("25", Find<TextBox>("txtRight").Text);

            Find<LookUpEdit>("cboPaperKind").EditValue = PaperKind.Letter;
            Find<CheckBox>("chkLandscape").Checked = false;
            Find<TextBox>("txtTop").Text = "30";
            // The edits are expected in m_settings only after this validation pass.
            m_form.ValidateChildren();

            Assert.Same(m_settings, m_control.PageValue);
            Assert.Equal(PaperKind.Letter, m_settings.PaperKind);
            Assert.False(m_settings.LandScape);
            Assert.Equal(30, m_settings.Top);
        }

        [Fact]
        public void AMarginThatIsNoNumberIsNotWritten()
        {
            m_control.PageValue = m_settings;

            // Text that is no integer is expected to leave Top at 10.
            Find<TextBox>("txtTop").Text = "abc";
            m_form.ValidateChildren();

            Assert.Equal(10, m_settings.Top);
        }
    }
}
