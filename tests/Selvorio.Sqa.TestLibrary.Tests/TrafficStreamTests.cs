using Utilities;
using Xunit;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    public class TrafficStreamTests
    {
        [Fact]
        public void ShorterLength_CutsTheCycledPayloadAtTheEnd()
        {
            var stream = new TrafficStreamBt(new MacAddress("00:11:22:33:44:55")) { Length = 5 };
            stream.SetPayload(new byte[] { 1, 2 });

            stream.Length = 3;

            Assert.Equal(new byte[] { 1, 2, 1 }, stream.Payload);
        }
    }
}
