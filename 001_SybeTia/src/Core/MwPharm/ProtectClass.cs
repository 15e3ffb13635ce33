/*
 * Decides whether the application may run by checking a licence record and, failing that, a trial
 * day counter, both tied to the serial number of drive C. Licence values come from lines of
 * license.dat, which GetAllDataFromLicenceFile must load into the shared licence_file_data array
 * before GetFileData indexes it, or from values under the regspace key in HKEY_LOCAL_MACHINE. Each
 * value is decrypted with RSA keys loaded from XML files into the shared rsa field. Any failure
 * sets the static decrypt_error flag, which no code here clears, so later checks judge validity
 * only against the fixed fallback month and year.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using SybeTia.Core.Security;

#endregion

namespace SybeTia.Core.MwPharm
{
    /// <summary>
    ///     PRO OCHRANU SW PROTI KOPIROVANÍ KÓDU.
    /// </summary>
    internal class ProtectClass
    {
        #region clever prvky pro ochranu

        /// <summary>
        ///     záznamový prostor v registrech
        /// </summary>
        public static string regspace = "SOFTWARE\\Sysatro\\MwPharm";
        /// <summary>
        ///     zápis do záznamové verze
        /// </summary>
        public static string regversion = "\\v40663";
        /// <summary>
        ///     Právě pokud se nepovede rozšifrovat data ve složce ( změna složky klienta ), pak se bere tato hodnota pro obnovu
        /// </summary>
        public static int platnost_licence_v_pripade_chyby_mesic = 12;
        /// <summary>
        ///     Právě pokud se nepovede rozšifrovat data ve složce ( změna složky klienta ), pak se bere tato hodnota pro obnovu
        /// </summary>
        public static int platnost_licence_v_pripade_chyby_rok = 2013;
        /// <summary>
        ///     trial version number of month
        /// </summary>
        public static int TrialVersionNumberOfMonth = 2;

        /// <summary>
        ///     RSA
        /// </summary>
        public static RSACryptoServiceProvider rsa;

        /// <summary>
        ///     data ze souboru licence
        /// </summary>
        public static string[] licence_file_data = new string[100];
        /// <summary>
        ///     licenètní soubor
        /// </summary>
        public static string licencni_soubor = "license.dat";
        /// <summary>
        ///     chyba dešriftování ( musí se najít jiný zdroj )
        /// </summary>
        public static bool decrypt_error = false;

        #endregion clever prvky pro ochranu

        [DllImport("kernel32", EntryPoint = "LoadLibrary")] public static extern int LoadLibrary(string librayName);
        [DllImport("kernel32", CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        public static extern int GetProcAddress(int hwnd, string procedureName);

        /// <summary>
        /// Win32 volume query. Only the serial number, returned through the ref parameter, is used
        /// by GetVolumeSerial; the label and file-system name buffers are filled and then dropped.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize,
                                                        ref uint VolumeSerialNumber, ref uint MaximumComponentLength,
                                                        ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer,
                                                        uint FileSystemNameSize);

        /// <summary>
        /// Expiry rule for the error path: the licence counts as expired from the first day of the
        /// fallback month onward. With 12 and 2013, November 2013 is still valid, while December
        /// 2013 and any date in 2014 are expired. The file and registry check differs, because it
        /// still accepts the expiry month itself.
        /// </summary>
        private static bool FallbackLicenceExpired()
        {
            return DateTime.Now.Year > platnost_licence_v_pripade_chyby_rok ||
                   (DateTime.Now.Year == platnost_licence_v_pripade_chyby_rok &&
                    DateTime.Now.Month >= platnost_licence_v_pripade_chyby_mesic);
        }

        /// <summary>
        /// Builds a day counter that treats every month as 31 days and every year as 372, shifted
        /// ahead by TrialVersionNumberOfMonth months. On 15 March 2024 it gives 15 + (3 + 2) * 31 +
        /// 2024 * 372 = 753098. Because 12 * 31 equals 372, the counter keeps rising across a year
        /// boundary, so plain integer comparison of two counters orders the dates.
        /// </summary>
        private static int GetTime()
        {
            return DateTime.Now.Day + ((DateTime.Now.Month + TrialVersionNumberOfMonth) * 31) + (DateTime.Now.Year * 31 * 12);
        }

        /// <summary>
        /// Demonstration that writes sample encrypted values in the given order and shows each
        /// decrypted value back. Day is read here but never written, so unless a Day value already
        /// exists, GetRegistr gives an empty string and DecryptData returns an empty string for it
        /// without touching the RSA key.
        /// </summary>
        public static void Example()
        {
            /*Přesně v pořadí*/
            SetRegistr(regspace, "User", EncryptData("Jan Example"));
            SetRegistr(regspace, "Month", EncryptData("11"));
            SetRegistr(regspace, "Year", EncryptData("2009"));
            // The stored ID is the encrypted drive C serial, which is what the licence checks
            // later compare with this machine's serial.
            SetRegistr(regspace, "ID", EncryptData(GetVolumeSerial("C")));

            MessageBox.Show(Convert.ToString(DecryptData(GetRegistr(regspace, "User"))));
            MessageBox.Show(Convert.ToString(DecryptData(GetRegistr(regspace, "Day"))));
            MessageBox.Show(Convert.ToString(DecryptData(GetRegistr(regspace, "Month"))));
            MessageBox.Show(Convert.ToString(DecryptData(GetRegistr(regspace, "Year"))));
            MessageBox.Show(Convert.ToString(DecryptData(GetRegistr(regspace, "ID"))));


            // The regspace plus regversion subkey is the one the trial logic uses for its Tr
            // counter; here it only stores a marker value and reads it back.
            RegistryKey rkResultKey = Registry.LocalMachine.CreateSubKey(regspace + regversion);

            if (rkResultKey != null)
            {
                rkResultKey.SetValue("RegisteredOrganization", "Sysatro");
                rkResultKey.Close();
            }

            rkResultKey = Registry.LocalMachine.CreateSubKey(regspace + regversion);

            if (rkResultKey != null)
            {
                MessageBox.Show(Convert.ToString(rkResultKey.GetValue("RegisteredOrganization")));
                rkResultKey.Close();
            }
        }

        /// <summary>
        /// Next treats max as exclusive, so the result lies from min to max minus one.
        /// </summary>
        private int RandomNumber(int min, int max)
        {
            var random = new Random();
            return random.Next(min, max);
        }

        private string RandomString(int size, bool lowerCase)
        {
            var builder = new StringBuilder();
            Random random = new Random();
            char ch;

            for (var i = 0; i < size; i++)
            {
                // NextDouble is below 1, so 26 * NextDouble() + 65 floors to a value from 65 to
                // 90, the character codes of A to Z. For 0.5 it gives 78, which is N. Lower-casing
                // is applied once to the whole string after the loop.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26*random.NextDouble() + 65)));
                builder.Append(ch);
            }
            if (lowerCase)
                return builder.ToString().ToLower();

            return builder.ToString();
        }

        public static string GetVolumeSerial(string strDriveLetter)
        {
            uint serNum = 0;
            uint maxCompLen = 0;
            var volLabel = new StringBuilder(256);
            uint volFlags = 0;
            var fSysName = new StringBuilder(256);
            // Callers pass the bare letter; C becomes C:\ because the API takes the root path of
            // the volume.
            strDriveLetter += ":\\";
            long ret = GetVolumeInformation(strDriveLetter, volLabel, (uint) volLabel.Capacity, ref serNum,
                                            ref maxCompLen, ref volFlags, fSysName, (uint) fSysName.Capacity);
            // The serial is returned as an unsigned decimal string, the same form the decrypted
            // licence ID is compared with.
            return Convert.ToString(serNum);
            }

        /// <summary>
        ///     KONTROLA LICENCE - UŽ K NI NEPOVAŽUJTE
        /// </summary>
        /// <returns></returns>
        public static bool Kontrola_Licence()
        {
            try
            {
                // Once any earlier step has set decrypt_error, the stored data is not consulted at
                // all and only the fallback date decides.
                if (decrypt_error)
                {
                    if (FallbackLicenceExpired())
                    {
                        MessageBox.Show("LICENCE EXPIRED");
                        return false;
                    }
                    return true;
                }

                // The licence file has priority, and the registry is used only when the file is
                // missing or cannot be read. A file that exists but fails the check does not fall
                // back to the registry.
                if (GetAllDataFromLicenceFile(licencni_soubor))
                {
                    // The decrypted ID must equal this machine's drive C serial or the fixed value
                    // 999999999, which is accepted on any machine.
                    if ((GetVolumeSerial("C") == DecryptData(GetFileData("ID"))) ||
                        ("999999999" == DecryptData(GetFileData("ID"))))
                    {
                        // Taken together, the two conditions accept a stored year later than now,
                        // or the current year with a stored month at or after the current month.
                        // With a stored 6/2025, June 2025 passes and July 2025 fails.
                        if (!(Convert.ToInt16(DecryptData(GetFileData("Year"))) < DateTime.Now.Year))
                            if (
                                !(((Convert.ToInt16(DecryptData(GetFileData("Year"))) != DateTime.Now.Year) ||
                                   (Convert.ToInt16(DecryptData(GetFileData("Month"))) < DateTime.Now.Month)) &&
                                  (Convert.ToInt16(DecryptData(GetFileData("Year"))) <= DateTime.Now.Year)))
                                return true;
                    }
                }
                else
                {
                    // Same rules as the file branch, with each value read and decrypted again from
                    // the registry for every comparison.
                    if ((GetVolumeSerial("C") == DecryptData(GetRegistr(regspace, "ID"))) ||
                        ("999999999" == DecryptData(GetRegistr(regspace, "ID"))))
                    {
                        if (!(Convert.ToInt16(DecryptData(GetRegistr(regspace, "Year"))) < DateTime.Now.Year))
                            if (
                                !(((Convert.ToInt16(DecryptData(GetRegistr(regspace, "Year"))) != DateTime.Now.Year) ||
                                   (Convert.ToInt16(DecryptData(GetRegistr(regspace, "Month"))) < DateTime.Now.Month)) &&
                                  (Convert.ToInt16(DecryptData(GetRegistr(regspace, "Year"))) <= DateTime.Now.Year)))
                                return true;
                    }
                }
                return false;
            }
            catch (Exception errrrr)
            {
                // Any exception, such as a decrypted year that is not a number, switches this call
                // and all later calls to the fallback date.
                MessageBox.Show("ERROR DURING LICENCE READING. No %a100 \n\n" + errrrr);
                decrypt_error = true;
                return !FallbackLicenceExpired();
            }
        }

        /// <summary>
        ///     BLIŽÍ SE KONEC LICENCE
        /// </summary>
        /// <returns></returns>
        public static bool Blizi_se_konec_licence()
        {
            try
            {
                // With decrypt_error set, true is returned only once the fallback date has passed,
                // with the same expiry message as Kontrola_Licence.
                if (decrypt_error)
                {
                    if (FallbackLicenceExpired())
                    {
                        MessageBox.Show("LICENCE EXPIRED");
                        return true;
                    }
                    return false;
                }

                int mes = 1, rok = 1;
                if (GetAllDataFromLicenceFile(licencni_soubor))
                {
                    mes = Convert.ToInt16(DecryptData(GetFileData("Month")));
                    rok = Convert.ToInt16(DecryptData(GetFileData("Year")));

                    // Moves the expiry one month earlier, so the warning covers the month before
                    // the expiry month as well as the expiry month itself. January becomes
                    // December of the previous year.
                    if (mes > 1)
                        mes--;
                    else
                    {
                        mes = 12;
                        rok--;
                    }

                    if ((GetVolumeSerial("C") == DecryptData(GetFileData("ID"))) ||
                        ("999999999" == DecryptData(GetFileData("ID"))))
                    {
                        // The licence counts as not nearing its end only while the shifted month
                        // is still in the future. For an expiry of 6/2025 the shifted month is
                        // 5/2025, so April 2025 gives false, while May and June 2025 give true.
                        if (rok > DateTime.Now.Year || (rok == DateTime.Now.Year && mes > DateTime.Now.Month))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    mes = Convert.ToInt16(DecryptData(GetRegistr(regspace, "Month")));
                    rok = Convert.ToInt16(DecryptData(GetRegistr(regspace, "Year")));

                    if (mes > 1)
                        mes--;
                    else
                    {
                        mes = 12;
                        rok--;
                    }
                    if (
                        (GetVolumeSerial("C") == DecryptData(GetRegistr(regspace, "ID"))) ||
                        ("999999999" == DecryptData(GetRegistr(regspace, "ID"))))
                    {
                        if (rok > DateTime.Now.Year || (rok == DateTime.Now.Year && mes > DateTime.Now.Month))
                        {
                            return false;
                        }
                    }
                }

                // Also reached when the ID does not match, so a licence made for another machine
                // is reported as nearing its end.
                return true;
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a101 \n\n" + errrrr);
                decrypt_error = true;
                // Errors report the licence as not nearing its end, unlike Kontrola_Licence, which
                // reports validity from the fallback date.
                return false;
            }
        }

        /// <summary>
        ///     kdo je oprávnìn k používání licence
        /// </summary>
        /// <returns></returns>
        public static string LicenceRegisteredTo()
        {
            // Two fixed drive serials return fixed names before any licence data is read.
            if (GetVolumeSerial("C") == "2161590194") { return "Example Hospital"; }
            else if (GetVolumeSerial("C") == "49668612") { return "Jan Example - SYSATRO a.s."; }
            else
            {
                try
                {
                    if (GetAllDataFromLicenceFile(licencni_soubor))
                    {
                        // The user name is shown only when it decrypts to a non-empty string; an
                        // empty result falls through to the generic text.
                        if (Convert.ToString(DecryptData(Convert.ToString(GetFileData("User")))).Length > 0)
                            return string.Format("{0} {1}", LocalizedText.GetStringMain("REGISTERED_TO"),
                                                 Convert.ToString(DecryptData(Convert.ToString(GetFileData("User")))));
                    }
                    else
                    {
                        // Reads the base regspace key, where SetRegistr stores User, not the
                        // regversion subkey.
                        RegistryKey rkResultKey = Registry.LocalMachine.CreateSubKey(regspace);

                        if (rkResultKey != null)
                        {
                            if (Convert.ToString(DecryptData(Convert.ToString(rkResultKey.GetValue("User")))).Length > 0)
                                return string.Format("{0} {1}", LocalizedText.GetStringMain("REGISTERED_TO"),
                                                     Convert.ToString(
                                                         DecryptData(Convert.ToString(rkResultKey.GetValue("User")))));
                        }
                    }
                    return "LICENCED VERSION";
                }
                catch (Exception)
                {
                    decrypt_error = true;
                    return "LICENCED VERSION";
                }
            }
        }

        /// <summary>
        ///     kdy licence končí
        /// </summary>
        /// <returns></returns>
        public static string LicenceExpirationDate()
        {
            try
            {
                if (GetAllDataFromLicenceFile(licencni_soubor))
                {
                    if ((GetVolumeSerial("C") == DecryptData(Convert.ToString(GetFileData("ID")))) ||
                        ("999999999" == DecryptData(Convert.ToString(GetFileData("ID")))))
                    {
                        // Same acceptance rule as Kontrola_Licence; only a valid licence yields
                        // the registered month and year.
                        if (!(Convert.ToInt16(DecryptData(Convert.ToString(GetFileData("Year")))) < DateTime.Now.Year))
                            if (
                                !(((Convert.ToInt16(DecryptData(Convert.ToString(GetFileData("Year")))) !=
                                    DateTime.Now.Year) ||
                                   (Convert.ToInt16(DecryptData(Convert.ToString(GetFileData("Month")))) <
                                    DateTime.Now.Month)) &&
                                  (Convert.ToInt16(DecryptData(Convert.ToString(GetFileData("Year")))) <=
                                   DateTime.Now.Year)))
                                return string.Format("{0} {1} / {2}", LocalizedText.GetStringMain("REGISTERED_BY"),
                                                     Convert.ToString(DecryptData(Convert.ToString(GetFileData("Month")))), Convert.ToString(DecryptData(Convert.ToString(GetFileData("Year")))));
                    }
                }
                else
                {
                    RegistryKey rkResultKey = Registry.LocalMachine.CreateSubKey(regspace);

                    if (rkResultKey != null)
                        if (
                            (GetVolumeSerial("C") == DecryptData(Convert.ToString(rkResultKey.GetValue("ID")))) ||
                            ("999999999" == DecryptData(Convert.ToString(rkResultKey.GetValue("ID")))))
                        {
                            if (!(Convert.ToInt16(DecryptData(Convert.ToString(rkResultKey.GetValue("Year")))) <
                                  DateTime.Now.Year))
                                if (
                                    !(((Convert.ToInt16(DecryptData(Convert.ToString(rkResultKey.GetValue("Year")))) !=
                                        DateTime.Now.Year) ||
                                       (Convert.ToInt16(DecryptData(Convert.ToString(rkResultKey.GetValue("Month")))) <
                                        DateTime.Now.Month)) &&
                                      (Convert.ToInt16(DecryptData(Convert.ToString(rkResultKey.GetValue("Year")))) <=
                                       DateTime.Now.Year)))
                                {
                                    return string.Format("{0} {1} / {2}", LocalizedText.GetStringMain("REGISTERED_BY"),
                                                             Convert.ToString(DecryptData(Convert.ToString(rkResultKey.GetValue("Month")))), Convert.ToString(DecryptData(Convert.ToString(rkResultKey.GetValue("Year")))));
                                }
                        }

                    // Without a valid registry licence the trial counter decides. Reading the
                    // expiration text can therefore start the trial, because it writes Tr when the
                    // value is absent.
                    rkResultKey = Registry.LocalMachine.CreateSubKey(regspace + regversion);

                    if (rkResultKey != null)
                    {
                        // A missing value converts to an empty string, so a length over 3 means a
                        // counter has already been stored; a real counter has six digits.
                        if (Convert.ToString(rkResultKey.GetValue("Tr")).Length > 3)
                        {
                            // Today's counter here omits the month shift that GetTime adds. A
                            // stamp written on 15 March 2024 (753098) is still ahead of 14 May
                            // 2024 (753097), but from 15 May (753098) it no longer is.
                            if (
                                Convert.ToInt32(rkResultKey.GetValue("Tr")) >
                                DateTime.Now.Day + (DateTime.Now.Month*31) + (DateTime.Now.Year*31*12))
                            {
                                return (LocalizedText.GetStringMain("TRIAL_30_DAYS_VERSION"));
                            }
                            else
                                return (LocalizedText.GetStringMain("VERSION_EXPIRED")); //Verze vypršela
                        }
                        else
                        {
                            rkResultKey.SetValue("Tr", GetTime());
                            return (LocalizedText.GetStringMain("TRIAL_30_DAYS_VERSION"));
                        }
                    }
                    else
                    {
                        rkResultKey.SetValue("Tr", GetTime());
                        rkResultKey.Close();
                        return (LocalizedText.GetStringMain("TRIAL_30_DAYS_VERSION"));
                    }
                }
                // Reached when the licence file exists but fails the checks. The fixed fallback
                // month and year are shown, with no space after the label, unlike the formatted
                // results above.
                return (LocalizedText.GetStringMain("REGISTERED_BY") + Convert.ToString(platnost_licence_v_pripade_chyby_mesic) + "/" + Convert.ToString(platnost_licence_v_pripade_chyby_rok));
            }
            catch (Exception)
            {
                decrypt_error = true;
                return (LocalizedText.GetStringMain("REGISTERED_BY") + Convert.ToString(platnost_licence_v_pripade_chyby_mesic) + "/" + Convert.ToString(platnost_licence_v_pripade_chyby_rok));
            }
        }



        /// <summary>
        ///     expiration trial
        /// </summary>
        /// <returns></returns>
        public static bool Trial_Expired()
        {
            try
            {
                // A valid licence ends the check before any trial data is touched.
                if (Kontrola_Licence()) return false;

                // A licence file that exists but failed Kontrola_Licence counts as expired, and
                // the trial counter is not consulted.
                if (GetAllDataFromLicenceFile(licencni_soubor))
                {
                    MessageBox.Show(LocalizedText.GetStringMain("VERSION_EXPIRED"));
                    return true;
                }

                RegistryKey rkResultKey = Registry.LocalMachine.CreateSubKey(regspace + regversion);

                if (rkResultKey != null)
                {
                    if (Convert.ToString(rkResultKey.GetValue("Tr")).Length > 3)
                    {
                        // Tr holds the counter from GetTime, 62 units ahead of the day it was
                        // written. The trial lasts while Tr is still greater than today's
                        // unshifted counter.
                        if (
                            Convert.ToInt32(rkResultKey.GetValue("Tr")) >
                            DateTime.Now.Day + (DateTime.Now.Month*31) + (DateTime.Now.Year*31*12))
                        {
                            return false;
                        }
                        
                        MessageBox.Show(LocalizedText.GetStringMain("VERSION_EXPIRED"));
                        return true;
                    }
                    // On the first run without a counter, the trial starts now and an extra marker
                    // value is written beside it.
                    rkResultKey.SetValue("Tr", GetTime());
                    rkResultKey.SetValue("4" + "MwPharm" + "4", "MwPharm4");
                    return false;
                }

                rkResultKey.SetValue("Tr", GetTime());
                rkResultKey.SetValue("4" + "MwPharm" + "4", "MwPharm4");
                rkResultKey.Close();
                return false;
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a104 \n\n" + errrrr);
                decrypt_error = true;
                // Errors let the program run as not expired.
                return false;
            }
        }

        /// <summary>
        ///     Set value to specific registry
        /// </summary>
        /// <param name="where">registry</param>
        /// <param name="name">name in registry</param>
        /// <param name="text">value</param>
        public static void SetRegistr(string where, string name, string text)
        {
            try
            {
                // CreateSubKey opens the key or creates it under HKEY_LOCAL_MACHINE, which
                // normally needs administrator rights. A failure shows the error and sets
                // decrypt_error instead of throwing.
                RegistryKey rkResultKey = Registry.LocalMachine.CreateSubKey(where);

                if (rkResultKey != null)
                {
                    rkResultKey.SetValue(name, text);
                    rkResultKey.Close();
                }
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a105 \n\n" + errrrr);
                decrypt_error = true;
            }
        }

        /// <summary>
        ///     Get value from specific registry and name
        /// </summary>
        /// <param name="where">registry</param>
        /// <param name="name">name in registry</param>
        /// <returns>value</returns>
        public static string GetRegistr(string where, string name)
        {
            try
            {
                // The key is opened with CreateSubKey, so even a read creates the key if it is
                // absent. A missing value comes back as an empty string through Convert.ToString.
                RegistryKey rkResultKey = Registry.LocalMachine.CreateSubKey(where);

                if (rkResultKey != null)
                {
                    return Convert.ToString(rkResultKey.GetValue(name));
                }
                else return "";
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a106 \n\n" + errrrr);
                decrypt_error = true;
                return "";
            }
        }

        /// <summary>
        ///     get licence data from soubor
        /// </summary>
        /// <param name="filename">filename</param>
        /// <returns>string array</returns>
        public static bool GetAllDataFromLicenceFile(string filename)
        {
            try
            {
                // Success replaces the shared licence_file_data array that GetFileData reads. On a
                // missing file or an exception the previous contents stay and false is returned.
                if (FileServis.FileExist(filename))
                {
                    licence_file_data = FileServis.ReadAll(filename);
                }
                else
                {
                    return false;
                }     
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     get data by parameter
        /// </summary>
        /// <param name="name">name of data</param>
        /// <returns>string with data</returns>
        public static string GetFileData(string name)
        {
            try
            {
                // Fixed line positions: 1 is ID, 2 User, 3 Day, 4 Month and 5 Year, and position 0
                // is not read. Unknown names give an empty string. Until a file has been loaded,
                // the initial array holds null entries, so null is returned.
                if (name == "ID") { return licence_file_data[1]; }
                if (name == "User") { return licence_file_data[2]; }
                if (name == "Day") { return licence_file_data[3]; }
                if (name == "Month") { return licence_file_data[4]; }
                if (name == "Year") { return licence_file_data[5]; }
                return "";
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a107 \n\n" + errrrr);
                decrypt_error = true;
                return "";
            }
        }

        /// <summary>
        ///     Assign parameter
        /// </summary>
        public static void AssignParameter()
        {
            try
            {
                // Three key containers are tried in turn with different provider flags. Each
                // failure sets decrypt_error before the next attempt, so even if a later container
                // succeeds, the licence checks stay on the fallback date. If all three fail, rsa
                // keeps its previous value.
                rsa =
                    new RSACryptoServiceProvider(new CspParameters {Flags = CspProviderFlags.NoFlags, KeyContainerName = "ActivSvrV1"});
            }
            catch (Exception)
            {
                decrypt_error = true;
                try
                {
                    rsa =
                        new RSACryptoServiceProvider(new CspParameters
                                                         {
                                                             Flags =
                                                                 CspProviderFlags.NoPrompt,
                                                             KeyContainerName = "ActivSvrV2"
                                                         });
                }
                catch (Exception)
                {
                    decrypt_error = true;
                    try
                    {
                        rsa = new RSACryptoServiceProvider(new CspParameters
                                                               {
                                                                   Flags =
                                                                       CspProviderFlags.UseExistingKey,
                                                                   KeyContainerName = "ActivSvrV3"
                                                               });
                    }
                    catch (Exception errrrr)
                    {
                        MessageBox.Show("ERROR DURING LICENCE READING. No %x108 \n\n" + errrrr);
                        decrypt_error = true;
                    }
                }
            }
        }

        /// <summary>
        ///     ENCRYPT DATA
        /// </summary>
        /// <param name="data2Encrypt">Data to encrypt</param>
        /// <returns>Encrypted string</returns>
        public static string EncryptData(string data2Encrypt)
        {
            try
            {
                // rsa is rebuilt on every call, and the key is reloaded from privatekey.xml in the
                // working directory before each encryption.
                AssignParameter();
                var streamReader = new StreamReader("privatekey.xml");
                string srivKey;

                //Vytah z privatniho kliče
                string test = streamReader.ReadToEnd();
                srivKey = test;
                //Naplnìní pro šifrovací funkci
                rsa.FromXmlString(srivKey);

                //Ukonèení toku
                streamReader.Close();

                //Pøevod dat na øetìzec
                byte[] bytes2Encrypt = Encoding.UTF8.GetBytes(data2Encrypt);


                //Øádek pro výpoèet
                byte[] encYourData = rsa.Encrypt(bytes2Encrypt, false);

                // The false argument selects PKCS#1 v1.5 padding rather than OAEP. The ciphertext
                // is stored as Base64, which is the form DecryptData expects.
                return Convert.ToBase64String(encYourData);
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a109 \n\n" + errrrr);
                decrypt_error = true;
                // On failure the empty string is returned, the same value DecryptData gives for
                // empty input.
                return "";
            }            
        }

        /// <summary>
        ///     Generates a new public/private key pair
        /// </summary>
        public static void AssignNewKey()
        {
            // Writes out the key of the container chosen by AssignParameter. ToXmlString(true)
            // includes the private parameters, while false writes only the public modulus and
            // exponent.
            AssignParameter();

            var streamWriter = new StreamWriter("privatekey.xml");
            string publicprivateKey;
            try
            {
                //soukromý klíè - priváètni key
                publicprivateKey = rsa.ToXmlString(true);
                streamWriter.Write(publicprivateKey);
                streamWriter.Close();
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a110 \n\n" + errrrr);
                decrypt_error = true;
            }

            //public key - veøejný key
            streamWriter = new StreamWriter("publickey.xml");
            string publicOnlyKeyy = rsa.ToXmlString(false);
            streamWriter.Write(publicOnlyKeyy);
            streamWriter.Close();
        }


        /// <summary>
        ///     Function that decrypts the file data
        /// </summary>
        /// <param name="data2Decrypt">String to be decrypted</param>
        /// <returns>Decrypted string</returns>
        public static string DecryptData(string data2Decrypt)
        {
            string decryptedData = "";
            try
            {
                // Empty input skips key loading and decryption and yields an empty string, which
                // callers then compare or convert.
                if (data2Decrypt.Length > 0)
                {
                    AssignParameter();

                    //Pøevede string na pole bytù
                    var decryptByteArray = Convert.FromBase64String(data2Decrypt);

                    //Naètení klíèe pro dešifrovaní
                    //cteni z souboru, do naseho objektu - program.
                    try
                    {
                        // Key material is read from publickey.xml on each call and replaces
                        // whatever rsa holds.
                        var sr2 = new StreamReader("publickey.xml");
                        string privKey = sr2.ReadToEnd();

                        //Naplaneni klíèe pro dešifrovaní
                        rsa.FromXmlString(privKey);
                        sr2.Close();
                    }

                    catch (Exception errrrr)
                    {
                        // The note stays in decryptedData so that a later error message can
                        // include it. A key from a constant string is then loaded so decryption
                        // can still be attempted.
                        decryptedData = "Cannot read valid string from publickey.xml";
                        decrypt_error = true;
                        string p = "RSA_KEY_XML_PLACEHOLDER";
                        rsa.FromXmlString(p);
                    }


                    //Dešifrování
                    try
                    {
                        //Pretvorení pole bytù na pole bytù dešifrovaných
                        byte[] binaryArrayDecrypted = rsa.Decrypt(decryptByteArray, false);
                        //Pretvorení pole bytù na øetìzec
                        decryptedData = Encoding.UTF8.GetString(binaryArrayDecrypted);
                        return decryptedData;
                    }
                    catch (Exception errrrr)
                    {
                        MessageBox.Show("ERROR DURING LICENCE READING. No %a111 \n\n" + errrrr);
                        
                        // The detailed message appears only for the first failure. Once
                        // decrypt_error is set, later failures show only the numbered error.
                        if (decrypt_error == false)
                        {
                            decryptedData = decryptedData + "; Cannot get valid data for decrypt or decrypt. Current data ='" + data2Decrypt + "'";
                            MessageBox.Show(errrrr.Message.ToString() + "\n\n DECRYPT ERROR - VALUE IS NOT VALID. RUN PROGRAM AS ADMINISTRATOR. \n Error ($115) \n\n" + decryptedData);
                            decrypt_error = true;
                        }
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception errrrr)
            {
                MessageBox.Show("ERROR DURING LICENCE READING. No %a112 \n\n" + errrrr);
                if (decrypt_error == false)
                {
                    MessageBox.Show(errrrr.Message.ToString() + "\n\n DECRYPT ERROR. RUN PROGRAM AS ADMINISTRATOR. \n Error ($116) \n\n Error in string: " + data2Decrypt + " \n\n String length: " + data2Decrypt.Length + " \n\n" + decryptedData);
                    decrypt_error = true;
                }
                return "";
            }
        }
    }
}
