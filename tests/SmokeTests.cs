using Xunit;

namespace ExamPool.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs()
        {
            Assert.Equal(0, ExamPool.Common.Mode.Single.GetHashCode());
        }
    }
}
