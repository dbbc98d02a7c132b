/*
 * Checks that a design host, as in the forms designer, picks NullableDatePickerDesigner from the
 * control's Designer attribute.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalbeno.Framework.Forms.Controls;
using Xunit;

namespace Jalbeno.Framework.Forms.Controls.Tests
{
    public class NullableDatePickerDesignerTests
    {
        [Fact]
        public void ADesignerHostCreatesTheDesignerForTheControl()
        {
            var surface = new DesignSurface(typeof(Form));
            var host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));

            // CreateComponent sites the picker in the surface's container, and that is when the
            // host creates its designer.
            var picker = (NullableDatePicker)host.CreateComponent(typeof(NullableDatePicker));
            var designer = Assert.IsType<NullableDatePickerDesigner>(host.GetDesigner(picker));

            Assert.Same(picker, designer.Control);
        }
    }
}
