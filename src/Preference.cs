/*
 * Static helpers that read and write settings in INI files through the Windows profile API and in
 * the registry under the current user's Software key. Reads fall back to a caller default when the
 * file, key or value is missing, and the numeric forms go through the string forms using ToString
 * and Int64.Parse.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace MHGS
{
    public class Preference
    {
        #region 外部呼び出し

        /// <summary>
        /// Declared without a CharSet, so strings are marshaled as ANSI and the ANSI variants of
        /// these functions are bound.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
            string lpAppName, string lpKeyName, string lpDefault,
            StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(
            string lpAppName, string lpKeyName,
            string lpString, string lpFileName);

        #endregion

        #region iniファイル操作

        /// <summary>iniファイルから読み込む</summary>
        public static String GetIniDataString(string iniFileName, string sectionName,
            string keyName, string defVal)
        {
            // Only this existence check swaps backslashes for the platform separator; the API
            // still gets iniFileName unchanged.
            if (!File.Exists(iniFileName.Replace('\\', Path.DirectorySeparatorChar)))
            {
                return defVal;
            }

            // Holds up to 1024 characters and the API truncates longer values to fit. With an
            // empty API default, an empty value and a missing key look alike and both return
            // defVal.
            var stringPrn = new StringBuilder(1024);
            GetPrivateProfileString(sectionName, keyName, "",
                stringPrn, Convert.ToUInt32(stringPrn.Capacity), iniFileName);

            if (stringPrn.ToString() == "")
            {
                return defVal;
            }

            return stringPrn.ToString();
        }

        public static long GetIniDataNum(string iniFileName, string section,
            string keyName, long defVal)
        {
            string iniVal = GetIniDataString(iniFileName, section, keyName, defVal.ToString());
            // Throws FormatException when the stored text is not an integer; defVal survives the
            // round trip, so 42 becomes "42" and back.
            return Int64.Parse(iniVal);
        }

        public static bool SetIniDataString(string iniFileName, string section, string keyName, string value)
        {
            uint flag = WritePrivateProfileString(section, keyName, value, iniFileName);

            // The API returns zero on failure.
            if (flag == 0)
            {
                return false;
            }

            return true;
        }

        public static bool SetIniDataNum(string iniFileName, string section,
            string keyName, long value)
        {
            return SetIniDataString(iniFileName, section, keyName, value.ToString());
        }
        #endregion


        #region レジストリ操作

        #region RegString
        /// <summary>レジストリ設定を書込む</summary>
        public static void SetRegData(string regKey, string regName, string value)
        {
            RegistryKey reg = Registry.CurrentUser;
            // CreateSubKey opens the key if present and creates it otherwise, so writes need no
            // prior setup.
            reg = reg.CreateSubKey("Software\\" + regKey);
            reg.SetValue(regName, value, RegistryValueKind.String);
            reg.Close();
        }

        public static void SetRegData(string regKey, string regName, int value)
        {
            RegistryKey reg = Registry.CurrentUser;
            reg = reg.CreateSubKey("Software\\" + regKey);
            reg.SetValue(regName, value, RegistryValueKind.DWord);
            reg.Close();
        }

        /// <summary>レジストリ設定を読み込む</summary>
        public static String GetRegDataString(string regKey, string regName, string defval)
        {
            string iniVal = defval;
            RegistryKey reg = Registry.CurrentUser;
            reg = reg.OpenSubKey("Software\\" + regKey, false);
            if (reg == null)
            {
                return iniVal;
            }

            if (reg.GetValue(regName) != null)
            {
                // Any stored kind is turned to text, so a DWORD 5 comes back as "5".
                iniVal = reg.GetValue(regName).ToString();
            }

            reg.Close();
            return iniVal;
        }

        public static int GetRegDataDword(string regKey, string regName, int defVal)
        {
            int iniVal = defVal;
            RegistryKey reg = Registry.CurrentUser;
            reg = reg.OpenSubKey("Software\\" + regKey);
            if (reg == null)
            {
                return iniVal;
            }
            if (reg.GetValue(regName) != null)
            {
                // The cast unboxes, so the stored value must be a DWORD; other kinds throw
                // InvalidCastException.
                iniVal = (int)reg.GetValue(regName, defVal);
            }

            reg.Close();
            return iniVal;
        }

        /// <summary>レジストリ情報を削除する</summary>
        public static void DelRegData(string regKey, string regName)
        {
            RegistryKey reg = Registry.CurrentUser;
            // Opened writable because DeleteValue needs write access.
            reg = reg.OpenSubKey("Software\\" + regKey, true);
            if (reg == null)
            {
                return;
            }

            if (reg.GetValue(regName) != null)
            {
                // With false, a value already gone is not an error.
                reg.DeleteValue(regName, false);
            }

            reg.Close();
        }

        /// <summary>レジストリのサブキーを削除する</summary>
        public static void DelRegKey(string regKey)
        {
            // A missing key is ignored, but a key that still has subkeys makes this throw;
            // DelRegKeyTree covers that case.
            Registry.CurrentUser.DeleteSubKey("Software\\" + regKey, false);
        }

        /// <summary>レジストリのサブキーを再帰的に削除する</summary>
        public static void DelRegKeyTree(string regKey)
        {
            // Unlike DelRegKey, this overload throws when the key does not exist.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\" + regKey);
        } 
        #endregion
        #endregion
    }
}
