using System;
using System.Windows.Forms;

namespace PhoenixService
{
    /// <summary>
    /// Holds the last position found for the device as text, plus whether it came from the IP
    /// fallback.
    /// </summary>
    public class Location
    {
        private string latitude;
        private string longitude;
        private bool ipLocation;

        public string Latitude
        {
            set
            {
                latitude = value;
            }
            get
            {
                return latitude;
            }
        }
        public string Longitude
        {
            set
            {
                longitude = value;
            }
            get
            {
                return longitude;
            }
        }
        public bool IpLocation
        {
            set
            {
                ipLocation = value;
            }
            get
            {
                return ipLocation;
            }
        }
        /// <summary>
        /// Tries Wi-Fi positioning first and falls back to IP lookup only when that fails. If both
        /// fail, the coordinates become "0.0" and IpLocation false. Any exception is shown in a
        /// message box, and fields not yet set keep their earlier values.
        /// </summary>
        public void locate()
        {
            try
            {
                WPS_SimpleAuthentication auth = new WPS_SimpleAuthentication();
                auth.username = "YOUR_WPS_USERNAME";
                auth.realm = "YOUR_WPS_REALM";

                WPS_Location wpsLocation;
                WPS_ReturnCode retCode = SkyhookWrapper.WPS_location(ref auth,
                        WPS_StreetAddressLookup.WPS_NO_STREET_ADDRESS_LOOKUP,
                        out wpsLocation);

                if (retCode == WPS_ReturnCode.WPS_OK)
                {
                    // Keeps six decimals, so 47.6062 becomes "47.606200". The decimal separator
                    // follows the current culture.
                    latitude = string.Format("{0:0.000000}", wpsLocation.latitude);
                    longitude = string.Format("{0:0.000000}", wpsLocation.longitude);
                    ipLocation = false;
                }
                else
                {
                    WPS_IPLocation wpsIPLocation;
                    retCode = SkyhookWrapper.WPS_ip_location(ref auth,
                        WPS_StreetAddressLookup.WPS_NO_STREET_ADDRESS_LOOKUP,
                        out wpsIPLocation);

                    if (retCode == WPS_ReturnCode.WPS_OK)
                    {
                        latitude = string.Format("{0:0.000000}", wpsIPLocation.latitude);
                        longitude = string.Format("{0:0.000000}", wpsIPLocation.longitude);
                        // Marks that this position came from IP lookup rather than Wi-Fi.
                        ipLocation = true;
                    }
                    else
                    {
                        latitude = "0.0";
                        longitude = "0.0";
                        ipLocation = false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error in getting location!");
            }
        }
    }
}
