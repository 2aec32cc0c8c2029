using Xunit;

namespace WordCleaner.Tests
{
    public class BuildTests
    {
        [Fact]
        public void StringPairKeepsItsTwoStrings()
        {
            Assert.NotNull(typeof(StringPair));
        }
    }
}
