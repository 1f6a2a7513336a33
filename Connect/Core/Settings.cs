/*
 * Holds the database path, Connect/Connect.db3 under the user's local application data folder,
 * computed once.
 */
using System;
using System.IO;

namespace Core
{
    public static class Settings
    {
        public static readonly string DatabasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Connect", "Connect.db3");
    }
}
