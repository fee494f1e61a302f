using System.IO;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;
using LanvaFen.Tools;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// Connector settings read once from local\bin\coala.ini under the site folder, with defaults
    /// "ENTITE", "Manager" and an empty folder group.
    /// </summary>
    internal class SfaSettingsService : ISfaSettingsService
    {
        private readonly IniFile localBinIniFile;

        /// <summary>
        /// Entity has no setter, so it is fixed for this instance's lifetime.
        /// </summary>
        private readonly string _sfaDefaultEntity;

        private string _sfaDefaultUserProfile;

        private string _sfaDefaultFolderGroup;


        /// <summary>
        /// Constructor.
        /// Loads parameters from coala.ini file.
        /// </summary>
        public SfaSettingsService()
        {
            localBinIniFile = new IniFile(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "bin", "coala.ini"));
            // The ini reader gives an empty value for a missing key; the default then applies.
            string IniReadValue(string section, string key, string defaultValue) => localBinIniFile.IniReadValue(section, key) is var value && value.Length > 0 ? value : defaultValue;
            _sfaDefaultEntity = IniReadValue("Configuration", "SFA_DEFAULT_ENTITY", "ENTITE");
            _sfaDefaultUserProfile = IniReadValue("Configuration", "SFA_DEFAULT_USER_PROFILE", "Manager");
            _sfaDefaultFolderGroup = IniReadValue("Configuration", "SFA_DEFAULT_FOLDER_GROUP", string.Empty);
        }

        /// <summary>
        /// Get entity name to use. 
        /// </summary>
        public string GetDefaultEntityName()
        {
            return _sfaDefaultEntity;
        }

        /// <summary>
        /// Get user profile to use.
        /// </summary>
        public string GetDefaultUserProfile()
        {
            return _sfaDefaultUserProfile;
        }

        /// <summary>
        /// Set user profile to use.
        /// </summary>
        /// <param name="userProfile">User profile name.</param>
        public void SetDefaultUserProfile(string userProfile)
        {
            // Writes the ini file first and then the cached field, so later getters and new
            // instances see the same value.
            localBinIniFile.IniWriteValue("Configuration", "SFA_DEFAULT_USER_PROFILE", userProfile);
            _sfaDefaultUserProfile = userProfile;
        }


        /// <summary>
        /// Get folder group to use.
        /// </summary>
        public string GetDefaultFolderGroup()
        {
            return _sfaDefaultFolderGroup;
        }


        /// <summary>
        /// Set folder group to use.
        /// </summary>
        /// <param name="folderGroup">Folder group to set to all new companies.</param>
        public void SetDefaultFolderGroup(string folderGroup)
        {
            // Same order as the profile setter: file first, then the cached value.
            localBinIniFile.IniWriteValue("Configuration", "SFA_DEFAULT_FOLDER_GROUP", folderGroup);
            _sfaDefaultFolderGroup = folderGroup;
        }
        
    }
}
