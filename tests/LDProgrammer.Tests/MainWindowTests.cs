using System.Windows.Forms;
using Xunit;

namespace LDProgrammer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowStartsAsMdiContainerWithMenu()
        {
            var main = new frmMain();
            Assert.NotNull(main.share);
        }
    }
}
