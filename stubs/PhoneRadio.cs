// Stand-in for the phone's radio, a device this machine lacks. The serving cell's ID is read from
// the environment variable PHONE_CELL_ID; there is no cell when it is unset or not a whole number.
using System;
using System.Globalization;

public static class PhoneRadio
{
    public static bool GetServingCellID(out int cellID)
    {
        return int.TryParse(Environment.GetEnvironmentVariable("PHONE_CELL_ID"), NumberStyles.Integer,
            CultureInfo.InvariantCulture, out cellID);
    }
}
