/*
 * Exercises DatabaseWrapper and FileAccess in a fresh, randomly named temp folder. The static
 * constructor sets XDG_DATA_HOME to that folder before any Core type is touched; on Unix systems
 * .NET reads that variable for LocalApplicationData. As a result, Settings.DatabasePath and the
 * error log both land under DataFolder/Connect. The Connect folder is created up front because
 * SQLite does not create missing directories.
 */
using Core;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Connect.Tests
{
    public class CoreTests
    {
        private static readonly string DataFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static CoreTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            Directory.CreateDirectory(Path.Combine(DataFolder, "Connect"));
        }

        [Fact]
        public void MigrationQueriesReturnOnlyNewCameraImages()
        {
            using (var dbWrapper = new DatabaseWrapper())
            {
                // Of the three rows, only the first has both Status 0 and ImageType Camera; the
                // second fails on Status and the third on ImageType.
                dbWrapper.db.Insert(new Images { Status = 0, ImageType = "Camera", SkillProcedureId = 3, Userid = 7, Studentid = 12, Data = "x-5.jpg" });
                dbWrapper.db.Insert(new Images { Status = 1, ImageType = "Camera", Data = "sent.jpg" });
                dbWrapper.db.Insert(new Images { Status = 0, ImageType = "Gallery", Data = "picked.jpg" });

                var bySql = dbWrapper.db.Query<Images>("Select * from Images Where STATUS = 0 and ImageType = 'Camera'");
                var byLinq = dbWrapper.db.Table<Images>().Where(img => img.Status == 0 && img.ImageType == "Camera").ToList();

                // The raw SQL query and the LINQ query must agree: each must return exactly the
                // first row, with its columns intact.
                foreach (var images in new[] { bySql, byLinq })
                {
                    var image = Assert.Single(images);
                    Assert.Equal(new object[] { 3, 7, 12, "x-5.jpg" }, new object[] { image.SkillProcedureId, image.Userid, image.Studentid, image.Data });
                }
            }
        }

        [Fact]
        public void EachErrorIsAppendedAsOneLine()
        {
            // DataFolder is new for each run, and the other test writes no errors, so the log
            // holds exactly these two lines.
            new Core.FileAccess().WriteErrorToLogFile("first");
            new Core.FileAccess().WriteErrorToLogFile("second");

            var lines = File.ReadAllLines(Path.Combine(DataFolder, "Connect", "ErrorLog.txt"));
            Assert.Equal(2, lines.Length);
            // Each line begins with a timestamp, so only its ending is checked.
            Assert.EndsWith(" first", lines[0]);
            Assert.EndsWith(" second", lines[1]);
        }
    }
}
