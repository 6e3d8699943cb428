using EvvoTro.Client.UI.Tool;
using Xunit;

namespace EvvoTro.Tests
{
    /// <summary>
    /// CommonTool's digest (CasePK signs its case request with it).
    /// </summary>
    public class CommonToolTests
    {
        [Fact]
        public void EncryptionMD5IsLowerHexOfUtf8()
        {
            Assert.Equal("7d80cd705c943da4f3b485ba802cddf4", CommonTool.EncryptionMD5("T云"));
        }
    }
}
