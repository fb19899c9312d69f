/*
 * Checks for a hardware licence key and returns either the text held in Status or a readable error
 * message. CheckKey runs first: it copies a network key settings file from a folder named in the
 * registry into the application folder, then logs in by pointer size. Login32 and Login64 both
 * de-mask the vendor code, log in to the default feature and log out again on success.
 * GetErrorMessage turns a failed login's numeric status into text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aladdin.HASP;
using Microsoft.Win32;

namespace Istinat
{
    internal static class HaspKey
    {
        /// <summary>
        /// Returned by both login paths when the key is found, so callers get "OK" on success
        /// unless something reassigns it.
        /// </summary>
        internal static string Status;
        private static bool Is64Bit;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HaspKey()
        {
            Status = "OK";
            // IntPtr is 8 bytes only in a 64-bit process, so this records the process bitness, not
            // the operating system's.
            Is64Bit = System.IntPtr.Size == 8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static byte[] GetVendorCode(int variant, double scale)
        {
            return System.Text.Encoding.ASCII.GetBytes("VENDOR_CODE_PLACEHOLDER");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CheckKey()
        {
            // Copy the network key settings from the related product's installation folder
            try
            {
                // A missing key, missing value or missing source file each skips the copy
                // silently; the login below still runs.
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\TORTEVO-CAD V13.0\Settings\");
                if (reg != null)
                {
                    object value = reg.GetValue("PATH");
                    if (value != null)
                    {
                        string dizin = value.ToString();

                        // Guarantees exactly one separator before the file name, so both "C:\x"
                        // and "C:\x\" give "C:\x\nethasp.ini".
                        if (!dizin.EndsWith(@"\"))
                        {
                            dizin = dizin + @"\";
                        }

                        string dosya = dizin + "nethasp.ini";

                        if (File.Exists(dosya))
                        {
                            string kfDosya = Genel.Arayuz.ExePath + "nethasp.ini";
                            // File.Copy without an overwrite flag throws if the target exists, so
                            // any older copy is removed first.
                            if (File.Exists(kfDosya)) { File.Delete(kfDosya); }
                            File.Copy(dosya, kfDosya);
                            // Lets the window process pending messages after the file work, before
                            // the login call.
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch
            {
            }

            // Any exception from the registry or file steps is swallowed by the empty catch, so
            // the key check is never blocked by a failed copy.
            if (Is64Bit)
            {
                return Login64();
            }
            return Login32();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Login32()
        {
            byte[] data = GetVendorCode(3, 4);
            byte[] data2;

            // Bytes at indexes divisible by 3 are kept; every other byte is XORed with the
            // original byte before it, not the already transformed one. With input 10,11,12,13
            // (hex) the output is 10,01,03,13.
            data2 = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                if (i / 3 * 3 == i)
                {
                    data2[i] = data[i];
                }
                else
                {
                    data2[i] = (byte)(data[i] ^ data[i - 1]);
                }
            }

            // by default: HaspFeature.ProgNumDefault
            HaspFeature feature = HaspFeature.ProgNumDefault;

            // Create Hasp object
            Hasp hasp = new Hasp(feature);
            HaspStatus status;

            // Perform login
            status = hasp.Login(data2);
            // On failure the method returns at once without calling Logout, and the caller gets
            // the message text instead of "OK".
            if (status != HaspStatus.StatusOk)
            {
                return GetErrorMessage((int)status);
            }

            // Logout from the feature
            hasp.Logout();

            // Reached only after a successful login and logout.
            return Status;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string Login64()
        {
            // Follows the same steps as Login32: the same vendor code transform, the same default
            // feature and the same handling of the status.
            byte[] data = GetVendorCode(3, 4);
            byte[] data2;

            data2 = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                if (i / 3 * 3 == i)
                {
                    data2[i] = data[i];
                }
                else
                {
                    data2[i] = (byte)(data[i] ^ data[i - 1]);
                }
            }

            // by default: HaspFeature.ProgNumDefault
            HaspFeature feature = HaspFeature.ProgNumDefault;

            // Create Hasp object
            Hasp hasp = new Hasp(feature);
            HaspStatus status;

            // Perform login
            status = hasp.Login(data2);
            if (status != HaspStatus.StatusOk)
            {
                return GetErrorMessage((int)status);
            }

            // Logout from the feature
            hasp.Logout();

            return Status;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetErrorMessage(int code)
        {
            // These 33 messages fill indexes 0 to 32. The lists built below keep each message at
            // the index equal to its integer code, so code 22 gives "Invalid vendor code.".
            string[] errors =
            {
                "Success.",
                "Invalid memory address.",
                "Unknown/invalid feature id option.",
                "Memory allocation failed.",
                "Too many open features.",
                "Feature access denied.",
                "Incompatible feature.",
                "Container not found.",
                "En-/decryption length too short.",
                "Invalid handle.",
                "Invalid file id / memory descriptor.",
                "Driver or support daemon version too old.",
                "Real time support not available.",
                "Generic error from host system call.",
                "Hardware key driver not found.",
                "Unrecognized info format.",
                "Request not supported.",
                "Invalid update object.",
                "Key with requested id was not found.",
                "Update data consistency check failed.",
                "Update not supported by this key.",
                "Update counter mismatch.",
                "Invalid vendor code.",
                "Requested encryption algorithm not supported.",
                "Invalid date / time.",
                "Clock out of power.",
                "Update requested ack., but no area to return it.",
                "Terminal services (remote terminal) detected.",
                "Feature type not implemented.",
                "Unknown algorithm.",
                "Signature check failed.",
                "Feature not found",
                "Trace log not enabled."
            };

            System.Collections.Generic.List<string> strs = new System.Collections.Generic.List<string>();
            strs.AddRange(errors);
            // Pads indexes 33 to 499 with empty strings, except index 400, so codes that have no
            // message return "".
            for (int j = strs.Count; j < 500; j++)
            {
                if (j == 400)
                {
                    strs.Insert(j, "NoApiDylib");
                }
                else
                {
                    strs.Insert(j, "");
                }
            }

            errors = new[]
            {
                "Calling invalid object.",
                "A parameter is invalid.",
                "Already logged in.",
                "Already logged out."
            };

            strs.AddRange(errors);

            // Each padding loop fills from the current count up to the next fixed code, so every
            // Insert that follows lands exactly at the end of the list.
            for (int j = strs.Count; j < 525; j++)
            {
                strs.Insert(j, "");
            }
            strs.Insert(525, "Unable to excecute/complete the operation.");
            for (int j = strs.Count; j < 600; j++)
            {
                strs.Insert(j, "");
            }
            strs.Insert(600, "No classic memory extension block available.");
            for (int j = strs.Count; j < 650; j++)
            {
                strs.Insert(j, "");
            }
            strs.Insert(650, "Invalid port type.");
            strs.Insert(651, "Invalid port.");
            strs.Insert(652, "Hasp DotNetDll Broken.");
            for (int j = strs.Count; j < 698; j++)
            {
                strs.Insert(j, "");
            }
            strs.Insert(698, "Capability is not available.");
            strs.Insert(699, "Internal API error.");

            // The finished list has 700 entries, so a negative code or one of 700 or more throws
            // ArgumentOutOfRangeException.
            return strs[code];
        }
    }
}
