/*
 * Tests the file-based locks of LockMongoToSql. Each lock is a file under PathTemporaryFiles, so
 * two objects built on the same settings see each other's locks only through those files. The
 * first test takes, checks and releases the synchronisation lock for a collaborator code. The
 * second uses per-user lock files for collaborators and for files, kept in separate folders.
 */
using System.IO;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.BillingCore
{
    public class LockMongoToSqlTests
    {
        private static DatasCopyFilesOdbcVALBEDOR NewSite()
        {
            string temp = Path.Combine(Path.GetTempPath(), "Lock-" + Path.GetRandomFileName());
            Directory.CreateDirectory(temp);
            // Temp and local bases are the same folder; UserIDCoala gives the user part of the
            // lock file names.
            return new DatasCopyFilesOdbcVALBEDOR { PathTemporaryFiles = temp, PathLocalBases = temp, UserIDCoala = "USR" };
        }

        [Fact]
        public void TakesAndReleasesTheLock()
        {
            DatasCopyFilesOdbcVALBEDOR datas = NewSite();
            LockMongoToSql first = new LockMongoToSql(datas, "COL1", null, EnumLockAppli.MongoToSql);
            LockMongoToSql second = new LockMongoToSql(datas, "COL2", null, EnumLockAppli.MongoToSql);

            // Taking the lock creates COL1.mongotosql, named after the code.
            Assert.True(first.MettreCodeCollaborateur("COL1", EnumTypeTraitMongoToSql.Update));
            Assert.True(File.Exists(Path.Combine(datas.PathTemporaryFiles, "COL1.mongotosql")));
            Assert.Equal("COL1", second.GetCodeCollaboEnSynchro());
            // While that file exists, the other object's code is refused.
            Assert.False(second.MettreCodeCollaborateur("COL2", EnumTypeTraitMongoToSql.Update));

            // Releasing deletes the file, which frees the lock for the second object.
            first.FinallyTraitement("COL1", EnumTypeTraitMongoToSql.Update, EnumTypeTraitBisMongoToSql.MongoToSql);

            Assert.False(File.Exists(Path.Combine(datas.PathTemporaryFiles, "COL1.mongotosql")));
            Assert.True(second.MettreCodeCollaborateur("COL2", EnumTypeTraitMongoToSql.Update));
        }

        [Fact]
        public void UserLocksOfCollaboratorsAndFiles()
        {
            DatasCopyFilesOdbcVALBEDOR datas = NewSite();
            LockMongoToSql collabos = new LockMongoToSql(datas, "COL1", "DOS1", EnumLockAppli.Collaborateurs);
            LockMongoToSql dossiers = new LockMongoToSql(datas, "COL1", "DOS1", EnumLockAppli.Dossiers);

            // Each kind of lock has its own folder and names the user and the collaborator or file.
            Assert.True(collabos.MettreCodeCollaborateur(null, EnumTypeTraitMongoToSql.None));
            Assert.True(dossiers.MettreCodeCollaborateur(null, EnumTypeTraitMongoToSql.None));
            Assert.True(File.Exists(Path.Combine(datas.PathTemporaryFiles, "LockCol", "USR.COL1")));
            Assert.True(File.Exists(Path.Combine(datas.PathTemporaryFiles, "LockDos", "USR.DOS1")));

            // Releasing one leaves the other.
            collabos.FinallyTraitement(null, EnumTypeTraitMongoToSql.None, EnumTypeTraitBisMongoToSql.Collaborateur);
            Assert.False(File.Exists(Path.Combine(datas.PathTemporaryFiles, "LockCol", "USR.COL1")));
            Assert.True(File.Exists(Path.Combine(datas.PathTemporaryFiles, "LockDos", "USR.DOS1")));

            // Another known user's lock on the collaborator blocks.
            collabos.LstUserIdCoala.Add("OTH");
            File.Create(Path.Combine(datas.PathTemporaryFiles, "LockCol", "OTH.COL1")).Close();
            Assert.False(collabos.MettreCodeCollaborateur(null, EnumTypeTraitMongoToSql.None));
        }
    }
}
