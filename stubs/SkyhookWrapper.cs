// Stand-in for Skyhook's WPS SDK and its location server, which can't be had here. It does no
// positioning of its own: each call answers with the "latitude,longitude" pair (invariant culture)
// read from an environment variable, WPS_LOCATION for Wi-Fi and WPS_IP_LOCATION for the IP lookup,
// and with a failure code and no location when that variable is unset or does not parse. The
// credentials are passed on and not checked.
using System;
using System.Globalization;

public struct WPS_SimpleAuthentication
{
    public string username;
    public string realm;
}

public enum WPS_ReturnCode
{
    WPS_OK,
    WPS_ERROR
}

public enum WPS_StreetAddressLookup
{
    WPS_NO_STREET_ADDRESS_LOOKUP
}

public struct WPS_Location
{
    public double latitude;
    public double longitude;
}

public struct WPS_IPLocation
{
    public double latitude;
    public double longitude;
}

public static class SkyhookWrapper
{
    public static WPS_ReturnCode WPS_location(ref WPS_SimpleAuthentication authentication,
            WPS_StreetAddressLookup streetAddressLookup, out WPS_Location location)
    {
        location = new WPS_Location();
        return Read("WPS_LOCATION", out location.latitude, out location.longitude);
    }

    public static WPS_ReturnCode WPS_ip_location(ref WPS_SimpleAuthentication authentication,
            WPS_StreetAddressLookup streetAddressLookup, out WPS_IPLocation location)
    {
        location = new WPS_IPLocation();
        return Read("WPS_IP_LOCATION", out location.latitude, out location.longitude);
    }

    private static WPS_ReturnCode Read(string variable, out double latitude, out double longitude)
    {
        latitude = 0;
        longitude = 0;
        string[] parts = (Environment.GetEnvironmentVariable(variable) ?? "").Split(',');
        if (parts.Length == 2
            && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
            && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
        {
            return WPS_ReturnCode.WPS_OK;
        }
        latitude = 0;
        longitude = 0;
        return WPS_ReturnCode.WPS_ERROR;
    }
}
