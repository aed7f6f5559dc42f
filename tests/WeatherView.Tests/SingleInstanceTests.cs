/*
 * With no other process of the same name, GetRunningInstance skips itself and returns null.
 */
using Xunit;

namespace WeatherView.Tests
{
    public class SingleInstanceTests
    {
        [Fact]
        public void GetRunningInstanceNeverReturnsTheCurrentProcess()
        {
            Assert.Null(SingleInstance.GetRunningInstance());
        }
    }
}
