using Xunit;

namespace PriveLix.Tests
{
    public class DataTests
    {
        [Fact]
        public void Smoke()
        {
            Assert.Equal("Bit", new ModbusMqttItem { datatype = 0 }.getDataType());
        }
    }
}
