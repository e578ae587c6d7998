using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PhoenixService
{
    /// <summary>
    /// Settings store for the recovery tool. Every value lives under
    /// HKEY_CURRENT_USER\Software\VeltaNia, and each method opens and closes that key itself, so no
    /// handle is held between calls.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// Writes the return message as a registry string. Registry and argument errors are shown
        /// in a message box rather than thrown, and the method then returns false.
        /// </summary>
        public static bool StoreMessage(string message)
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it if it does not exist yet,
                // so the first write on a new profile needs no setup step.
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                phoenixKey.SetValue("Message", message,
                   Microsoft.Win32.RegistryValueKind.String);
                phoenixKey.Close();
                software.Close();
                return true;
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                // This handler has to stay ahead of the ArgumentException one.
                // ArgumentNullException derives from ArgumentException, so a later catch for it
                // would not compile.
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
            return false;
        }

        /// <summary>
        /// Returns the stored message, or an empty string when none has been saved or the read
        /// fails. Because the key is opened with CreateSubKey, even this read creates the VeltaNia
        /// key if it is missing.
        /// </summary>
        public static string RetrieveMessage()
        {
            string retVal = "";
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                // The empty string is passed as the default, so a missing value leaves retVal
                // unchanged.
                retVal = (string)phoenixKey.GetValue("Message", retVal);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
            return retVal;
        }

        /// <summary>
        /// Returns the broadcast interval, or 0 when it has never been stored or the read fails. No
        /// unit or range is enforced here.
        /// </summary>
        public static int RetrieveBroadcastInterval()
        {
            int retVal = 0;
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                // The cast to int matches the DWord kind that StoreBroadcastInterval writes.
                retVal = (int)phoenixKey.GetValue("BroadcastInterval", retVal);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
            return retVal;
        }

        /// <summary>
        /// Stores the interval as a DWord. Any int, including zero or a negative number, is written
        /// unchanged. Failures are reported in a message box and the method still returns normally.
        /// </summary>
        public static void StoreBroadcastInterval(int broadcastInterval)
        {
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                phoenixKey.SetValue("BroadcastInterval", broadcastInterval,
                   Microsoft.Win32.RegistryValueKind.DWord);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
        }

        /// <summary>
        /// Stores the repetition count as a DWord, matching RetrieveBroadcastRepetitions, which
        /// reads it back as an int.
        /// </summary>
        public static void StoreBroadcastRepetitions(int broadcastRepetitions)
        {
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                phoenixKey.SetValue("BroadcastRepetitions", broadcastRepetitions,
                   Microsoft.Win32.RegistryValueKind.DWord);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
        }
        /// <summary>
        /// Returns the repetition count, or 0 when it is absent or unreadable.
        /// </summary>
        public static int RetrieveBroadcastRepetitions()
        {
            int retVal = 0;
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                retVal = (int)phoenixKey.GetValue("BroadcastRepetitions", retVal);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
            return retVal;
        }
        /// <summary>
        /// Reports whether a remote hard reset is requested. Only a stored 1 means true. A missing
        /// value, 0, a failed read or any other number all give false.
        /// </summary>
        public static bool IsHardReset()
        {
            int retVal = 0;
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                retVal = (int)phoenixKey.GetValue("HardReset", retVal);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
            // Comparing with 1 keeps the flag in the same 0/1 encoding that StoreHardReset writes.
            return (retVal == 1);
        }
        /// <summary>
        /// Saves the hard reset flag as a DWord of 1 or 0 so that IsHardReset can read it back.
        /// </summary>
        public static void StoreHardReset(bool hardReset)
        {
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                int value = 0;
                if (hardReset)
                {
                    value = 1;
                }
                else
                {
                    value = 0;
                }
                phoenixKey.SetValue("HardReset", value,
                   Microsoft.Win32.RegistryValueKind.DWord);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
        }

        /// <summary>
        /// Saves the storage-card wipe flag in the same 0/1 DWord encoding as the hard reset flag.
        /// </summary>
        public static void StoreWipeStorageCard(bool wipe)
        {
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                int value = 0;
                if (wipe)
                {
                    value = 1;
                }
                else
                {
                    value = 0;
                }
                phoenixKey.SetValue("WipeStorageCard", value,
                   Microsoft.Win32.RegistryValueKind.DWord);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
        }
        /// <summary>
        /// Reports whether a storage-card wipe is requested. It is true only when the stored value
        /// is exactly 1, and false when the value is absent or the read fails.
        /// </summary>
        public static bool IsWipeStorageCard()
        {
            int retVal = 0;
            try
            {
                RegistryKey software = Registry.CurrentUser.CreateSubKey("Software");
                RegistryKey phoenixKey = software.CreateSubKey("VeltaNia");
                retVal = (int)phoenixKey.GetValue("WipeStorageCard", retVal);
                phoenixKey.Close();
                software.Close();
            }
            catch (System.Security.SecurityException e)
            {
                MessageBox.Show(e.Message, "Security Exception");
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, "Argument Null Exception");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "Argument Exception");
            }
            catch (ObjectDisposedException e)
            {
                MessageBox.Show(e.Message, "Object Disposed Exception");
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "IOException");
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Unauthorized Access BException");
            }
            return (retVal == 1);
        }
        /// <summary>
        /// Returns the ID of the cell that serves the phone, as decimal text, or an empty string when
        /// the radio reports no cell.
        /// </summary>
        public static string GetCellID()
        {
            string retVal = "";
            int cellID;
            if (PhoneRadio.GetServingCellID(out cellID))
            {
                retVal = cellID.ToString();
            }
            return retVal;
        }
    }
}
