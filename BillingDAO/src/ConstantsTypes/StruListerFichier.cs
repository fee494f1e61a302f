/*
 * Three nested holders describe a file listing: StruListerFichier holds one StruListeFichierOneDir
 * per directory, and each of those holds one StruListeFichierOneFile per file with nullable
 * timestamps. Each Initialize creates only its own empty list, so child objects must be
 * initialized as they are added. The count fields are set apart from the lists. StruListSection
 * keeps lists of section names and paths, but its Initialize leaves both lists null.
 */
using System;
using System.Collections.Generic;

namespace BillingDAO.ConstantsTypes
{
    public class StruListeFichierOneFile
    {
        public string                   szFileName;
        public string                   szPathFileName;
       
        public DateTime?                vCreationTime;
        public DateTime?                vLastWriteTime;
        public DateTime?                vLastAccessTime;

        public void Initialize()
        {
        }
    }
    public class StruListeFichierOneDir
    {
        public string                           szPathDirectory;
        public int                              lNombreFiles;
        public List<StruListeFichierOneFile>    strListeFichierOneFile;

        public void Initialize()
        {
            strListeFichierOneFile = new List<StruListeFichierOneFile>();
        }
    }

    public class StruListerFichier
    {
        public  int                             lNombreDirectories;
        public List<StruListeFichierOneDir>     strListeFichierOneDir;

        public void Initialize()
        {
            strListeFichierOneDir = new List<StruListeFichierOneDir>();
        }
    }
    public class StruListSection
    {
        public int                      lNbreSections;
        public List<string>                    szTabNameSection;
        public List<string>                   szTabPathSection;

        public void Initialize()
        {
        }
    }
}
