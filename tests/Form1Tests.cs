using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Auto_Export.Tests
{
    public class Form1Tests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, false)[0];
        }

        [Fact]
        public void Start_OpensWindowWithLogoAndButtons()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("TelleRex _ Auto Export Setup", form.Text);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
                Assert.Equal("Install", Find<Button>(form, "Start").Text);
                Assert.Equal("Uninstall", Find<Button>(form, "uninstall").Text);
                Assert.Equal("Exit", Find<Button>(form, "Close").Text);
            }
        }

        [Fact]
        public void Exit_ClosesWindow()
        {
            var form = new Form1();
            form.Show();
            Find<Button>(form, "Close").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
