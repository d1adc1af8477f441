using Xunit;

namespace AldaVio.Tests
{
    public class BuildTests
    {
        [Fact]
        public void TestAssemblyLoadsUnderMono()
        {
            Assert.NotNull(typeof(BuildTests).Assembly.Location);
        }
    }
}
