/*
 * Checks for and writes the current user's entry under the Internet Explorer browser emulation
 * feature-control key, which selects the rendering mode of web browser controls embedded in this
 * executable. IsKeyAlreadyRegistered only reads. SetBrowserEmulationVersion creates the key if it
 * is missing, writes the DWORD, and logs any failure to the error log instead of throwing.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;

namespace Connect.WPF.Helper
{
    public class InternetExplorerBrowserEmulation
    {
        #region Fields

        private const string BrowserEmulationKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
        private const int InternetExplorer11 = 11001;
        /// <summary>
        /// Entries are keyed by the executable's file name without its folder.
        /// </summary>
        private static readonly string ExecutableName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
        #endregion

        public bool IsKeyAlreadyRegistered()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(BrowserEmulationKey))
            {
                // A missing key and a missing value both give false; the stored number is not
                // checked.
                return key != null && key.GetValue(ExecutableName) != null;
            }
        }

        public static void SetBrowserEmulationVersion()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(BrowserEmulationKey))
                {
                    key.SetValue(ExecutableName, InternetExplorer11, RegistryValueKind.DWord);
                }
            }
            catch (Exception exception)
            {
                new Core.FileAccess().WriteErrorToLogFile(string.Format("Exception at SetBrowserEmulationVersion - {0} ST {1}", exception.Message, exception.StackTrace));
            }
        }
    }
}
