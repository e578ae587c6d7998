using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace PhoenixService.Tests
{
    public class LocationTests
    {
        public LocationTests()
        {
            // locate() formats in the current culture; the expected text below is invariant.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Environment.SetEnvironmentVariable("WPS_LOCATION", null);
            Environment.SetEnvironmentVariable("WPS_IP_LOCATION", null);
        }

        [Fact]
        public void WifiFixIsTakenFirstWithSixDecimals()
        {
            Environment.SetEnvironmentVariable("WPS_LOCATION", "47.6062,-122.3321");
            Environment.SetEnvironmentVariable("WPS_IP_LOCATION", "51.5074,-0.1278");
            Location location = new Location();
            location.locate();

            Assert.Equal("47.606200", location.Latitude);
            Assert.Equal("-122.332100", location.Longitude);
            Assert.False(location.IpLocation);
        }

        [Fact]
        public void FallsBackToTheIpFixWhenWifiFails()
        {
            Environment.SetEnvironmentVariable("WPS_IP_LOCATION", "51.5074,-0.1278");
            Location location = new Location();
            location.locate();

            Assert.Equal("51.507400", location.Latitude);
            Assert.Equal("-0.127800", location.Longitude);
            Assert.True(location.IpLocation);
        }

        [Fact]
        public void BothCoordinatesAreZeroWhenBothFail()
        {
            Location location = new Location();
            location.locate();

            Assert.Equal("0.0", location.Latitude);
            Assert.Equal("0.0", location.Longitude);
        }
    }
}
