using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsAnUntitledWindowOfTheStoredSize()
        {
            FrmMyMemo frm = App.Start();
            try
            {
                Assert.Equal("無題", frm.Text);
                Assert.Equal(800, frm.Width);
                Assert.Equal(600, frm.Height);
            }
            finally
            {
                App.Close(frm);
            }
        }
    }
}
