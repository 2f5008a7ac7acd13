/*
 * Shows a bare Form1, with no Rig or serial line, and checks that its single tab control holds the
 * four pages in order.
 */
using System.Linq;
using System.Windows.Forms;
using DDC_cofigurator_control_software;
using Xunit;

public class FormTests
{
    [Fact]
    public void FormLoadsWithItsFourTabs()
    {
        using (var form = new Form1())
        {
            form.Show();
            var tabs = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>();
            Assert.Equal(new[] { "Monitoring", "Configurator", "Point list", "Data logger" }, tabs.Select(p => p.Text));
        }
    }
}
