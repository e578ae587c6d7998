using System;
using Microsoft.Win32;
using Xunit;

// The tests share the registry key and the process's environment variables.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhoenixService.Tests
{
    public class PhoneTests
    {
        public PhoneTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\VeltaNia", false);
        }

        [Fact]
        public void StoredSettingsAreReadBack()
        {
            Phone.StoreMessage("Please call 555-0100");
            Phone.StoreBroadcastInterval(30);
            Phone.StoreBroadcastRepetitions(5);
            Phone.StoreHardReset(true);
            Phone.StoreWipeStorageCard(true);

            Assert.Equal("Please call 555-0100", Phone.RetrieveMessage());
            Assert.Equal(30, Phone.RetrieveBroadcastInterval());
            Assert.Equal(5, Phone.RetrieveBroadcastRepetitions());
            Assert.True(Phone.IsHardReset());
            Assert.True(Phone.IsWipeStorageCard());

            Phone.StoreHardReset(false);
            Phone.StoreWipeStorageCard(false);
            Assert.False(Phone.IsHardReset());
            Assert.False(Phone.IsWipeStorageCard());
        }

        [Fact]
        public void FlagsAreTrueOnlyForAStoredOne()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\VeltaNia");
            key.SetValue("HardReset", 2, RegistryValueKind.DWord);
            key.SetValue("WipeStorageCard", 2, RegistryValueKind.DWord);
            key.Close();

            Assert.False(Phone.IsHardReset());
            Assert.False(Phone.IsWipeStorageCard());
        }

        [Fact]
        public void EachValueHasItsDefaultWhenTheKeyHoldsNone()
        {
            Assert.Equal("", Phone.RetrieveMessage());
            Assert.Equal(0, Phone.RetrieveBroadcastInterval());
            Assert.Equal(0, Phone.RetrieveBroadcastRepetitions());
            Assert.False(Phone.IsHardReset());
            Assert.False(Phone.IsWipeStorageCard());
        }

        [Fact]
        public void CellIDComesFromTheRadioOrIsEmpty()
        {
            Environment.SetEnvironmentVariable("PHONE_CELL_ID", "31337");
            Assert.Equal("31337", Phone.GetCellID());

            Environment.SetEnvironmentVariable("PHONE_CELL_ID", null);
            Assert.Equal("", Phone.GetCellID());
        }
    }
}
