/*
 * Publishes files by writing an XML command file to a fixed path under the temp directory and
 * starting an external scan executable with that file as its argument. Before the launch, the
 * local copy of the executable is refreshed from the site directory when it is missing or its
 * timestamps differ. The command file is deleted when the process exits.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Core.Services;
  using Kernel.Core.Common;
  using Services;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Windows.Forms;
  using System.Xml;
  using System.Xml.Serialization;

  internal class PublishWithScanExpertsGedItemsCommand : PublishToLinkUpGedItemsCommand
  {
    #region Constructors

    public PublishWithScanExpertsGedItemsCommand(GedService gedService, IContactsService contactsService,
      GedDialogBoxDisplayService gedDialogBoxDisplayService)
      : base(gedService, contactsService, gedDialogBoxDisplayService)
    {
    }

    #endregion

    #region Methods

    protected override void PublishFiles(List<FileInfo> files)
    {
      // The config has to exist before the launch, because its path is the program's only
      // argument.
      var configXmlFile = CreateConfigFile(files);
      LaunchLiveScan(configXmlFile);
    }

    private string CreateConfigFile(List<FileInfo> files)
    {
      // The same path is used on every call, so each publish overwrites the previous command file.
      var path = Path.Combine(EnvironementHelper.NomRepertoireTemp(), @"LanvaFen\LinkupScan\config.xml");
      var folder = Path.GetDirectoryName(path);
      if (!Directory.Exists(folder))
      {
        Directory.CreateDirectory(folder);
      }

      // A missing collaborator code becomes an empty segment, giving "LanvaFen\\sso" in the oauth
      // path.
      var siren = CompanyRole?.CompanyPerson?.Siren;
      var code = CollaboratorRole?.CollaboratorPerson?.Code ?? string.Empty;

      using (var writer = new XmlTextWriter(path, System.Text.Encoding.UTF8))
      {
        writer.Formatting = Formatting.Indented;
        writer.WriteStartDocument();
        writer.WriteStartElement("config");
        writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        writer.WriteElementString("command", "Publish");
        writer.WriteStartElement("data");
        // The oauth element points at a per-collaborator folder under the temp directory.
        writer.WriteElementString("oauth", Path.Combine(EnvironementHelper.NomRepertoireTemp(), $@"LanvaFen\{code}\sso"));
        writer.WriteElementString("siren", siren);
        writer.WriteStartElement("files");

        // Each publishable file gets one file element, with its full path as the path attribute.
        files.ForEach(f =>
        {
          writer.WriteStartElement("file");
          writer.WriteAttributeString("path", f.FullName);
          writer.WriteEndElement();
        });

        writer.WriteEndElement(); // files
        writer.WriteEndElement(); // data
        writer.WriteEndElement();// config
        writer.WriteEndDocument();
      }

      return path;
    }

    private void LaunchLiveScan(string configFile)
    {
      UpdateLiveScan();

      // This is the same local folder that UpdateLiveScan refreshes, under the application's
      // startup path.
      var programPath = Path.Combine(Path.Combine(Application.StartupPath, @"portable\bin\DotNet\LinkupScan"), "SageLinkUpScanExperts.exe");
      // When the executable is absent, nothing is started and the config file stays on disk.
      if (File.Exists(programPath))
      {
        var proc = Process.Start(new ProcessStartInfo
        {
          FileName = programPath,
          Arguments = "\"" + configFile + "\""
        });

        if (proc != null)
        {
          // EnableRaisingEvents must be true for Exited to fire. The handler deletes the command
          // file and ignores any error while doing so.
          proc.EnableRaisingEvents = true;
          proc.Exited += (a, b) =>
          {
            try
            {
              if (File.Exists(configFile))
              {
                File.Delete(configFile);
              }
            }
            catch
            {
            }
          };
          
          // This waits at most 10,000 ms (10 seconds). If the program runs longer, the method
          // returns anyway, and the file is deleted later when the program exits.
          proc.WaitForExit(10000);
        }
      }
    }

    /// <summary>
    /// Compares the local executable and its .config file with the copies in the site directory.
    /// The whole server folder is copied over the local one when either local file is missing or
    /// its last write time differs from the server file's. When both times match, nothing is
    /// copied.
    /// </summary>
    private void UpdateLiveScan()
    {
      var serverDir = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"bin\DotNet\LinkupScan");
      var localName = Path.Combine(Application.StartupPath, @"portable\bin\DotNet\LinkupScan");
      var serverFile = new FileInfo(Path.Combine(serverDir, "SageLinkUpScanExperts.exe"));
      var localFile = new FileInfo(Path.Combine(localName, "SageLinkUpScanExperts.exe"));
      var serverConfigFile = new FileInfo(Path.Combine(serverDir, "SageLinkUpScanExperts.exe.config"));
      var localConfigFile = new FileInfo(Path.Combine(localName, "SageLinkUpScanExperts.exe.config"));
      if (!localFile.Exists || (localFile.LastWriteTime != serverFile.LastWriteTime) || !localConfigFile.Exists ||
          (localConfigFile.LastWriteTime != serverConfigFile.LastWriteTime))
      {
        LanvaFen.Tools.FileHelper.UpdateDirectory(new DirectoryInfo(serverDir), new DirectoryInfo(localName));
      }
    }

    #endregion
  }
}
