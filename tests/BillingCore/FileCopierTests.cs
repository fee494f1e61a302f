/*
 * Checks CopyFilesBuilder on real folders: a full tree copy with file and folder exclusions, and a
 * group copy driven by a list file. Each NewFolder call makes its own random parent, so the tests
 * share no state. The builder writes its copy log under the temp folder, and the first test shows
 * no error log is written on success.
 */
using System.Collections.Generic;
using System.IO;
using CalneLia.BillingCore.FileCopier;
using Xunit;

namespace Tests.BillingCore
{
    public class FileCopierTests
    {
        /// <summary>
        /// Returns the named folder inside a fresh random parent, already created.
        /// </summary>
        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "FileCopier-" + Path.GetRandomFileName(), name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void CopiesAFolderTreeAndReportsItsResult()
        {
            string origin = NewFolder("origin");
            Directory.CreateDirectory(Path.Combine(origin, "sub", "deep"));
            Directory.CreateDirectory(Path.Combine(origin, "skip"));
            File.WriteAllText(Path.Combine(origin, "a.txt"), "A");
            File.WriteAllText(Path.Combine(origin, "sub", "deep", "b.dll"), "B");
            File.WriteAllText(Path.Combine(origin, "sub", "thumbs.db"), "T");
            File.WriteAllText(Path.Combine(origin, "skip", "c.txt"), "C");
            // A sibling of origin in the same random parent, left for the copy to create.
            string destination = Path.Combine(Path.GetDirectoryName(origin), "destination");
            string temp = NewFolder("temp");

            // The error log path is under temp\Cpy; the third argument is null.
            CopyFilesBuilder builder = new CopyFilesBuilder(temp, Path.Combine(temp, "Cpy", "erreurs.log"), null);
            ResultTask task = builder.GetNewResultTask();
            // thumbs.db is excluded by file name below the root and skip by folder name, so only
            // a.txt and sub\deep\b.dll are copied.
            bool result = builder.CopyFilesDeploymentAllFiles(origin, destination, new List<string> { "thumbs.db" }, new List<string> { "skip" }, task, string.Empty);

            Assert.True(result);
            Assert.True(task.Result);
            Assert.Equal("A", File.ReadAllText(Path.Combine(destination, "a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(destination, "sub", "deep", "b.dll")));
            Assert.False(File.Exists(Path.Combine(destination, "sub", "thumbs.db")));
            Assert.False(Directory.Exists(Path.Combine(destination, "skip")));
            // The count of 2 is a.txt and b.dll; thumbs.db and skip\c.txt are not treated.
            Assert.Contains("Number of files treated : 2", File.ReadAllText(task.PathFileNameLogCopyFileTemp));
            Assert.False(File.Exists(Path.Combine(temp, "Cpy", "erreurs.log")));
        }

        [Fact]
        public void AGroupCopyTakesTheListedFilesAndWarnsOfMissingOnes()
        {
            string origin = NewFolder("origin");
            File.WriteAllText(Path.Combine(origin, "a.txt"), "A");
            File.WriteAllText(Path.Combine(origin, "b.txt"), "B");
            string list = Path.Combine(origin, "list.txt");
            // A line starting with // is ignored, so b.txt is not copied; missing.txt does not
            // exist in origin.
            File.WriteAllText(list, "// b.txt\r\na.txt\r\nmissing.txt\r\n");
            string destination = NewFolder("destination");
            string temp = NewFolder("temp");

            bool result = new CopyFilesBuilder(temp, Path.Combine(temp, "Cpy", "erreurs.log"), null).CopyGroupFilesModifiedHourDate(origin, destination, list, string.Empty);

            // A missing listed file is only a warning in this mode.
            Assert.True(result);
            Assert.Equal("A", File.ReadAllText(Path.Combine(destination, "a.txt")));
            Assert.False(File.Exists(Path.Combine(destination, "b.txt")));
            // The copy log is a LogCopyFile_*.log file directly in temp, with tab-separated
            // fields.
            string log = File.ReadAllText(Directory.GetFiles(temp, "LogCopyFile_*.log")[0]);
            Assert.Contains("WarningFormat\tOrigin file no exists\t" + Path.Combine(origin, "missing.txt"), log);
        }
    }
}
