using System;

namespace PhoenixService.Example
{
    /// <summary>
    /// Usage: Example.exe [message interval repetitions hardReset wipeStorageCard]
    /// Stores the five settings when they are given, then prints what the library gives back.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 5)
            {
                Phone.StoreMessage(args[0]);
                Phone.StoreBroadcastInterval(int.Parse(args[1]));
                Phone.StoreBroadcastRepetitions(int.Parse(args[2]));
                Phone.StoreHardReset(bool.Parse(args[3]));
                Phone.StoreWipeStorageCard(bool.Parse(args[4]));
            }
            Console.WriteLine("Message: " + Phone.RetrieveMessage());
            Console.WriteLine("BroadcastInterval: " + Phone.RetrieveBroadcastInterval());
            Console.WriteLine("BroadcastRepetitions: " + Phone.RetrieveBroadcastRepetitions());
            Console.WriteLine("HardReset: " + Phone.IsHardReset());
            Console.WriteLine("WipeStorageCard: " + Phone.IsWipeStorageCard());

            Location location = new Location();
            location.locate();
            Console.WriteLine("Latitude: " + location.Latitude);
            Console.WriteLine("Longitude: " + location.Longitude);
            Console.WriteLine("IpLocation: " + location.IpLocation);

            Console.WriteLine("CellID: " + Phone.GetCellID());
        }
    }
}
