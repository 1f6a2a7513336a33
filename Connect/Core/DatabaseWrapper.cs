/*
 * Opens the SQLite database at Settings.DatabasePath and makes sure the Images table exists;
 * Dispose closes the connection.
 */
using SQLite;
using System;

namespace Core
{
    public class DatabaseWrapper : IDisposable
    {
        public SQLiteConnection db;

        public DatabaseWrapper()
        {
            db = new SQLiteConnection(Settings.DatabasePath);
            db.CreateTable<Images>();
        }

        public void Dispose()
        {
            db.Close();
        }
    }
}
