/*
 * Resolves images by name, checking in-memory resources first and then PNG files in three
 * directories in a fixed order. Resources are filled from base64 text by AddImageResource and kept
 * for the life of the object. Images found on disk are not stored, so each lookup reads the file
 * again. All file checks and reads go through the injected IFileSystem.
 */
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.CloudConnector.Services
{
  public class ImageManager
  {
    private string PrimaryImagesDirectory { get; }
    private string SecondaryImagesDirectory { get; }

    private IFileSystem FileSystem { get; }

    /// <summary>
    /// Keyed by the exact name given, so the lookup here is case-sensitive, while file lookups use
    /// a lower-cased name.
    /// </summary>
    private Dictionary<string, Image> Resources { get; }

    private const string SageRendererDirectoryName = "sage";

    public ImageManager(string primaryImagesDirectory, string secondaryImagesDirectory, IFileSystem fileSystem)
    {
      PrimaryImagesDirectory = primaryImagesDirectory;
      SecondaryImagesDirectory = secondaryImagesDirectory;
      FileSystem = fileSystem;
      Resources = new Dictionary<string, Image>();
    }

    /// <summary>
    /// Search order: resources by exact name, then the primary directory, then the
    /// SageRendererDirectoryName sub-directory of the secondary directory, then the secondary
    /// directory itself; the first existing file wins. For example "Save" is looked up as
    /// "save.png". A null or empty name, or no match, gives null.
    /// </summary>
    public Image GetImageByName(string name)
    {
      if(!string.IsNullOrEmpty(name))
      {
        if(Resources.ContainsKey(name))
        {
          return Resources[name];
        }

        var filePath = Path.Combine(PrimaryImagesDirectory, FormatNameToFileName(name));
        if(FileSystem.File.Exists(filePath))
        {
          return ImageFromFile(filePath);
        }

        filePath = Path.Combine(SecondaryImagesDirectory, SageRendererDirectoryName, FormatNameToFileName(name));
        if(FileSystem.File.Exists(filePath))
        {
          return ImageFromFile(filePath);
        }

        filePath = Path.Combine(SecondaryImagesDirectory, FormatNameToFileName(name));
        if(FileSystem.File.Exists(filePath))
        {
          return ImageFromFile(filePath);
        }
      }

      return null;
    }

    private string FormatNameToFileName(string name)
    {
      // Lower-casing comes before the extension check, so "Icon.PNG" becomes "icon.png" with
      // nothing added, while "logo" becomes "logo.png".
      var rv = name.ToLowerInvariant();

      if(!rv.EndsWith(".png"))
      {
        rv += ".png";
      }

      return rv;
    }

    /// <summary>
    /// The first image stored under a name is kept and later ones are ignored; text that is not
    /// valid base64 makes Convert.FromBase64String throw.
    /// </summary>
    public void AddImageResource(string name, string rawData)
    {
      if(!Resources.ContainsKey(name))
      {
        Resources.Add(name, ImageFromRawData(rawData));
      }
    }

    private Image ImageFromRawData(string rawData)
    {
      var bytes = System.Convert.FromBase64String(rawData);
      // The stream is left open because an Image read by Image.FromStream needs its stream for as
      // long as the image is used.
      var ms = new MemoryStream(bytes, 0, bytes.Length);
      return Image.FromStream(ms, true);
    }

    private Image ImageFromFile(string file)
    {
      using (Stream stream = FileSystem.File.Open(file, FileMode.Open, FileAccess.Read,
        FileShare.Read))
      {
        // Copying into memory lets the using block close the file while the returned image keeps
        // reading from the memory stream.
        var ms = new MemoryStream();
        stream.CopyTo(ms);
        ms.Position = 0;
        return Image.FromStream(ms);
      }
    }
  }
}
