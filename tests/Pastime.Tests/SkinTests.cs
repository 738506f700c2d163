using System.Drawing;
using Pastime.SkinUnit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pastime.Tests
{
    public class SkinTests
    {
        [Fact]
        public void ColorStringsParse()
        {
            Assert.Equal(Color.FromArgb(255, 0, 255), SkinUnit.Helper.GetColorFormColorString("#ff00ff"));
        }
    }
}
