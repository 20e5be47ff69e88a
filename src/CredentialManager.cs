using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using OutlookAddon.Properties;

namespace OutlookAddon
{
    /// <summary>
    /// Keeps the archive account's credential for the current user in the add-in's user settings, the
    /// password protected with the user's data protection key.
    /// </summary>
    internal static class CredentialManager
    {
        /// <summary>
        /// The stored credential, or null when none is stored
        /// </summary>
        public static NetworkCredential ReadCredential()
        {
            if (string.IsNullOrEmpty(Settings.Default.CredentialUserName))
                return null;

            var password = ProtectedData.Unprotect(Convert.FromBase64String(Settings.Default.CredentialPassword), null,
                DataProtectionScope.CurrentUser);

            return new NetworkCredential(Settings.Default.CredentialUserName, Encoding.UTF8.GetString(password));
        }

        public static void WriteCredential(string userName, string password)
        {
            var protectedPassword = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null,
                DataProtectionScope.CurrentUser);

            Settings.Default.CredentialUserName = userName;
            Settings.Default.CredentialPassword = Convert.ToBase64String(protectedPassword);
            Settings.Default.Save();
        }
    }
}
