using Xunit;

namespace App.Tests
{
    public class ModelTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.True(true);
        }
    }
}
