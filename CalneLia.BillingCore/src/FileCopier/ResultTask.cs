using System.IO;
using CalneLia.BillingCore.FileCopier.Enums;
namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// This class is used to store result for one task
    /// </summary>
    public class ResultTask
    {
        /// <summary>
        /// Property Name
        /// This property contains the name of the tache
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Property Result
        /// This property contains the result : True is everithing is ok and flase otherwise 
        /// </summary>
        public bool Result
        {
            get;
            set;
        }

        /// <summary>
        /// Property EnumLogCopyFileOnTemp
        /// This property concerns use option, do we need to log copy process into temp foleder or not
        /// </summary>
        public EnumLogCopyFileOnTemp EnumLogCopyFileOnTemp
        {
            get;
            set;
        }
        /// <summary>
        /// Property PathFileNameLogCopyFileTemp
        /// This property is the name of LogCopyFile
        /// </summary>
        public string PathFileNameLogCopyFileTemp
        {
            get;
            set;
        }
        /// <summary>
        /// Property PathTemp
        /// This property is the temp folder path
        /// </summary>
        private string PathTemp
        {
            get;
            set;
        }
        /// <summary>
        /// Property CopyLibrary
        /// This private property is of type CopyLibrary allow us to access some method's library used in copy process
        /// </summary>
        private CopyLibrary CopyLibrary
        {
            get;
            set;
        }
        /// <summary>
        /// Constructor ResultTask
        /// </summary>
        /// <param name="pathTemp"></param>
        /// <param name="name"></param>
        /// <param name="result"></param>
        /// <param name="enumLogCopyFileOnTemp"></param>
        /// <param name="copyLibrary"></param>
        /// <param name="numberForFileLog"></param>
        public ResultTask(string pathTemp, string name, bool result, EnumLogCopyFileOnTemp enumLogCopyFileOnTemp, CopyLibrary copyLibrary, int numberForFileLog)
        {
            this.PathTemp = pathTemp;
            this.Name = name;
            this.Result = result;
            this.EnumLogCopyFileOnTemp = enumLogCopyFileOnTemp;
            this.CopyLibrary = copyLibrary;
            // A log path is only built when logging to temp is requested; otherwise
            // PathFileNameLogCopyFileTemp stays null, so callers must check EnumLogCopyFileOnTemp
            // before using it.
            if (enumLogCopyFileOnTemp == EnumLogCopyFileOnTemp.Yes)
            {
                // numberForFileLog goes into the generated name along with the date and time, so
                // several tasks started together can get separate log files.
                this.PathFileNameLogCopyFileTemp = Path.Combine(this.PathTemp, this.CopyLibrary.GetFileNameLogWithDateTime("LogCopyFile", numberForFileLog));
            }
        }
    }
}
