/*
 * Loads connector application definitions from JSON, checking the local connectors directory
 * before the global one. Each load merges the caller's option values, may switch to a linked
 * definition whose condition matches, and then post-processes the object in PostRead: it sets the
 * id, registers image resources, attaches menu images, stamps events with the id, and turns schema
 * and binding names into file paths through SchemaManager. SetLocalApplicationFromTemplate builds
 * a local copy from a global template when no definition exists under a name. It writes the
 * application JSON plus its schema and binding files into the local schemas directory, with the
 * privateApplication placeholder replaced by the new name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using CalneLia.CloudConnector.Model;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.CloudConnector;
using SDataQueryLanguage;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.CloudConnector.Services
{
  public class LocalApplicationManager
  {
    private string RootDirectory { get; }
    private string PrimaryConnectorsDirectory { get; }
    private string SecondaryConnectorsDirectory { get; }

    private IFileSystem FileSystem { get; }

    private SchemaManager SchemaManager { get; }

    private ImageManager ImageManager { get; }

    /// <summary>
    /// Placeholder found in template file names, schema ids and titles; it is replaced by the
    /// application's name when a local copy is made.
    /// </summary>
    private const string privateApplication = "privateApplication";

    private const string globalDirectoryName = "global";
    private const string localDirectoryName = "local";
    private const string connectorsDirectoryName = "connecteurs";

    /// <summary>
    /// Directory layout: root/local and root/global each hold the connectors directory with a
    /// "schemas" sub-directory; images are looked up in root/local/bin/images and then
    /// root/bin/images.
    /// </summary>
    public LocalApplicationManager(string rootDirectory, IFileSystem fileSystem)
    {
      RootDirectory = rootDirectory;
      PrimaryConnectorsDirectory = Path.Combine(RootDirectory, localDirectoryName, connectorsDirectoryName);
      SecondaryConnectorsDirectory = Path.Combine(RootDirectory, globalDirectoryName, connectorsDirectoryName);
      FileSystem = fileSystem;
      SchemaManager = new SchemaManager(Path.Combine(PrimaryConnectorsDirectory, "schemas"), Path.Combine(SecondaryConnectorsDirectory, "schemas"), fileSystem);
      ImageManager = new ImageManager(Path.Combine(RootDirectory, localDirectoryName, "bin", "images"), Path.Combine(RootDirectory, "bin", "images"), fileSystem);
    }

    /// <summary>
    /// A local file hides a global one of the same name; when neither exists the result is null.
    /// For example "My App" is looked up as "my_app.json".
    /// </summary>
    public LocalApplication GetLocalApplicationByName(string name, Guid id, List<ApplicationOption> options)
    {
      LocalApplication localApplication = null;

      var fileName = FormatNameToFileName(name);
      var localFilePath = Path.Combine(PrimaryConnectorsDirectory, fileName);

      if(FileSystem.File.Exists(localFilePath))
      {
        localApplication = GetLocalApplicationFromFile(localFilePath, id, options);
      }
      else
      {
        localFilePath = Path.Combine(SecondaryConnectorsDirectory, fileName);
        if(FileSystem.File.Exists(localFilePath))
        {
          localApplication = GetLocalApplicationFromFile(localFilePath, id, options);
        }
      }

      return localApplication;
    }

    public LocalApplication GetLocalApplicationFromFile(string appFile, Guid id, List<ApplicationOption> options)
    {
      // Replace makes JSON arrays and objects overwrite defaults set by constructors instead of
      // adding to them; MaxDepth allows nesting up to 256 levels.
      var serializerSettings = new JsonSerializerSettings
      {
        ObjectCreationHandling = ObjectCreationHandling.Replace,
        MaxDepth = 256
      };
      var rv = JsonConvert.DeserializeObject<LocalApplication>(FileSystem.File.ReadAllText(appFile), serializerSettings);

      // Options are merged before EvaluateLinks, so the link evaluator receives the application
      // with the caller's option values in place.
      SetLocalApplicationOptions(rv, options);
      // May give a different object or null. A linked target was already post-processed by the
      // recursive load using the source's deserialized Id, so the PostRead below runs on it a
      // second time with the caller's id.
      rv = EvaluateLinks(rv, options);

      PostRead(rv, id);
      return rv;
    }

    private LocalSchema GetLocalSchemaFromFile(string schemaFile)
    {
      var serializerSettings = new JsonSerializerSettings
      {
        ObjectCreationHandling = ObjectCreationHandling.Replace,
        MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
        MaxDepth = 256
      };
      return JsonConvert.DeserializeObject<LocalSchema>(FileSystem.File.ReadAllText(schemaFile), serializerSettings);
    }

    /// <summary>
    /// Does nothing when a definition already exists under the name in either directory, or when
    /// the global template named by type is missing. The template passes through the full load, so
    /// its Schema and Binding already hold resolved file paths when it is copied.
    /// </summary>
    public void SetLocalApplicationFromTemplate(string name, Guid id, string type, List<ApplicationOption> options)
    {
      var localApp = GetLocalApplicationByName(name, id, options);

      if(localApp == null)
      {
        var fileName = FormatNameToFileName(type);
        var templateFilePath = Path.Combine(SecondaryConnectorsDirectory, fileName);
        if(FileSystem.File.Exists(templateFilePath))
        {
          var template = GetLocalApplicationFromFile(templateFilePath, id, options);
          template.Name = name;
          SerializeLocalApplicationFromTemplate(template);
        }
      }
    }

    private void SerializeLocalApplicationFromTemplate(LocalApplication localApplication)
    {
      // Must run before PostReadPrivateApplication, which cuts Schema and Binding down to bare
      // file names; the schema and binding copies need the full paths.
      SetLocalSchemaFromTemplate(localApplication);
      PostReadPrivateApplication(localApplication);

      var serializer = new JsonSerializer();

      // An existing local file with this name is overwritten.
      using (var sw = new StreamWriter(Path.Combine(PrimaryConnectorsDirectory, FormatNameToFileName(localApplication.Name))))
      using (JsonWriter writer = new JsonTextWriter(sw))
      {
        serializer.Serialize(writer, localApplication);
      }
    }

    private void SetLocalSchemaFromTemplate(LocalApplication localApplication)
    {
      localApplication.Generator?.Payload?.Contents?.ForEach(c =>
      {
        if(c.Schema != null)
        {
          var schema = GetLocalSchemaFromFile(c.Schema);
          UpdateLocalSchema(schema, localApplication);
        }

        if(c.Binding != null)
        {
          // Example: with name "Shop", a binding path ending in "PrivateApplication_map.json"
          // becomes "Shop_map.json"; the name itself keeps its case.
          string fileBinding = Path.GetFileName(c.Binding).ToLower().Replace(privateApplication.ToLower(), localApplication.Name);
          UpdateLocalBinding(c.Binding, fileBinding);
        }
      });

      localApplication.Injector?.Payload?.Contents?.ForEach(c =>
      {
        if(c.Schema != null)
        {
          var schema = GetLocalSchemaFromFile(c.Schema);
          UpdateLocalSchema(schema, localApplication);
        }

        if(c.Binding != null)
        {
          string fileBinding = Path.GetFileName(c.Binding).ToLower().Replace(privateApplication.ToLower(), localApplication.Name);
          UpdateLocalBinding(c.Binding, fileBinding);
        }
      });
    }

    /// <summary>
    /// A local binding that already exists is kept and never overwritten.
    /// </summary>
    private void UpdateLocalBinding(string globalBinding, string fileBinding)
    {
      var directoryPath = Path.Combine(PrimaryConnectorsDirectory, "schemas");
      var filePath = Path.Combine(directoryPath, fileBinding);
      if(!File.Exists(filePath))
      {
        File.Copy(globalBinding, filePath);
      }
    }

    private void UpdateLocalSchema(LocalSchema localSchema, LocalApplication localApplication)
    {
      PostReadSchema(localSchema, localApplication);
      SerializeLocalSchemaFromTemplate(localSchema, localApplication.Name);
    }

    private void SerializeLocalSchemaFromTemplate(LocalSchema localSchema, string name)
    {
      var serializer = new JsonSerializer();
      var directoryPath = Path.Combine(PrimaryConnectorsDirectory, "schemas");
      Directory.CreateDirectory(directoryPath);
      // The schema Id becomes the output file name; a null Id makes Path.Combine throw.
      var filePath = localSchema?.Id?.Replace(privateApplication, name);

      using (var sw = new StreamWriter(Path.Combine(directoryPath, filePath)))
      using (JsonWriter writer = new JsonTextWriter(sw))
      {
        serializer.Serialize(writer, localSchema);
      }
    }

    /// <summary>
    /// Option keys are stored as strings; existing keys are overwritten and new ones added. A null
    /// options list changes nothing.
    /// </summary>
    private void SetLocalApplicationOptions(LocalApplication localApplication, List<ApplicationOption> options)
    {
      options?.ForEach(o =>
      {
        if(localApplication.Options.ContainsKey(o.Key.ToString()))
        {
          localApplication.Options[o.Key.ToString()] = o.Value;
        }
        else
        {
          localApplication.Options.Add(o.Key.ToString(), o.Value);
        }
      });
    }

    private LocalApplication EvaluateLinks(LocalApplication localApplication, List<ApplicationOption> options)
    {
      // Links are followed only when there are at least two; with zero or one link the application
      // comes back unchanged.
      if(localApplication?.Links?.Count > 1)
      {

        // The first link whose condition is true wins. For example, with links [A: false, B:
        // true], B is loaded; B's own links are evaluated in turn by that load.
        var link = localApplication?.Links?.FirstOrDefault(l =>
        EvaluateLinkCondition(localApplication, l.Condition));

        if(link != null)
        {
          var target = GetLocalApplicationByName(link.Link, localApplication.Id, options);
          if(target != null)
          {
            MergeLocalApplications(localApplication, target);
          }
          // The target is returned even when it is null, that is, when the linked file was not
          // found.
          return target;
        }
      }
      return localApplication;
    }

    /// <summary>
    /// Copies the source's UI resources into the target only where the target has none with that
    /// name, so the target's version wins.
    /// </summary>
    private void MergeLocalApplications(LocalApplication source, LocalApplication target)
    {
      source.UserInterface?.Resources?.ForEach(r =>
      {
        var resfound = target.UserInterface.Resources.Find(r2 => r2.Name == r.Name);
        if(resfound == null)
        {
          target.UserInterface.Resources.Add(r);
        }
      });
    }


    public bool EvaluateLinkCondition(LocalApplication localApplication, string condition)
    {
      // A parse that gives null counts as false, and so does any result that is not a boolean
      // true.
      var expression = new SDataQueryParser().Parse(condition);

      if(expression == null)
      {
        return false;
      }

      var evaluator = new LocalApplicationQueryEvaluator(localApplication);
      var result = expression.Eval(evaluator);
      return result is bool && (bool)result;
    }


    private void PostRead(LocalApplication localApplication, Guid id)
    {
      if(localApplication == null)
        return;

      // Set first because the steps below copy this Id into menus and events.
      localApplication.Id = id;

      localApplication?.UserInterface?.Windows?.ForEach(w =>
      {
        w.BuildReference();
      });

      // Images are registered before menus are processed so that SetMenuImageFile can find them
      // among ImageManager's resources by name.
      localApplication?.UserInterface?.Resources?.Where(r => r.Type == "image")
        .ToList().ForEach(r => ImageManager.AddImageResource(r.Name, r.RawData));

      localApplication?.UserInterface?.Windows?.SelectMany(w => w.MenuBarItems).ToList().ForEach(m =>
      {
        m.SetApplicationId(localApplication.Id);
        SetMenuImageFile(m);
      });
      localApplication?.UserInterface?.Windows?.SelectMany(w => w.ToolBarItems).ToList().ForEach(m =>
      {
        m.SetApplicationId(localApplication.Id);
        SetMenuImageFile(m);
      });

      localApplication?.UserInterface?.Windows?.SelectMany(w => w.Events).ToList().ForEach(e =>
      {
        e.ApplicationId = localApplication.Id;
      });

      localApplication?.Database?.Events?.ForEach(e =>
      {
        e.ApplicationId = localApplication.Id;
      });

      localApplication?.Configuration?.Events?.ForEach(e =>
      {
        e.ApplicationId = localApplication.Id;
      });

      localApplication?.Injector?.Payload?.Contents?.ForEach(c =>
      {
        c.Schema = SchemaManager.GetSchemaFileByName(c.Schema);
        // Injector bindings are resolved only when present, while generator and
        // additional-generator bindings are always passed to SchemaManager.
        if(!string.IsNullOrEmpty(c.Binding))
        {
          c.Binding = SchemaManager.GetSchemaFileByName(c.Binding);
        }
      });

      localApplication?.Generator?.Payload?.Contents?.ForEach(c =>
      {
        c.Schema = SchemaManager.GetSchemaFileByName(c.Schema);
        c.Binding = SchemaManager.GetSchemaFileByName(c.Binding);
      });

      localApplication?.AdditionalGenerators?.ForEach(lag =>
      {
        lag?.Payload?.Contents?.ForEach(c =>
        {
          c.Schema = SchemaManager.GetSchemaFileByName(c.Schema);
          c.Binding = SchemaManager.GetSchemaFileByName(c.Binding);
        });
      });
    }

    private void PostReadPrivateApplication(LocalApplication localApplication)
    {
      if(localApplication == null)
        return;

      localApplication?.Injector?.Payload?.Contents?.ForEach(c =>
      {
        // Keeps only the file name, swaps the lower-case placeholder for the name, then replaces
        // "global" with "local" anywhere in that name.
        c.Schema = Path.GetFileName(c.Schema)?.Replace(privateApplication.ToLower(), localApplication.Name).Replace(globalDirectoryName, localDirectoryName);
      });

      localApplication?.Generator?.Payload?.Contents?.ForEach(c =>
      {
        c.Schema = Path.GetFileName(c.Schema)?.Replace(privateApplication.ToLower(), localApplication.Name).Replace(globalDirectoryName, localDirectoryName);
        c.Binding = Path.GetFileName(c.Binding)?.Replace(privateApplication.ToLower(), localApplication.Name).Replace(globalDirectoryName, localDirectoryName);
      });
    }

    private void PostReadSchema(LocalSchema localSchema, LocalApplication localApplication)
    {
      if(localSchema == null)
        return;

      // These replacements are case-sensitive, unlike the lower-cased binding file names.
      localSchema.Id = localSchema?.Id.Replace(privateApplication, localApplication.Name);
      localSchema.Title = localSchema.Title.Replace(privateApplication, localApplication.Name);
    }

    private string FormatNameToFileName(string name)
    {
      // Differs from ImageManager's rule: "My App" becomes "my_app.json".
      return name.Replace(" ", "_").ToLowerInvariant() + ".json";
    }

    /// <summary>
    /// Walks all submenus recursively; a menu without ImageFile keeps its current Image, and an
    /// image that cannot be found sets Image to null.
    /// </summary>
    private void SetMenuImageFile(LocalApplicationMenu menu)
    {
      if(!string.IsNullOrEmpty(menu.ImageFile))
      {
        menu.Image = ImageManager.GetImageByName(menu.ImageFile);
      }
      menu.MenuItems?.ForEach(m =>
      {
        SetMenuImageFile(m);
      });
    }
  }
}
