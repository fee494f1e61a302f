using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CalneLia.Core.Log;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Common;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// The firm's GED templates: each is a tree of folders in the site's templates folder (GedService's);
    /// the companies a template was applied to are listed, one code a line, in its "dossiers.txt".
    /// </summary>
    public class GedTemplatesManager
    {
        private const string CompaniesFileName = "dossiers.txt";
        private static readonly char[] InvalidNameChars = "^\\/:*?\"<>|".ToCharArray();

        public GedTemplatesManager(ILogger logger, FileSystem fileSystem, UserSettingsService userSettingsService)
        {
            Logger = logger;
            FileSystem = fileSystem;
            UserSettingsService = userSettingsService;
        }

        /// <summary>The manager of the company list and of the templates window, which know the portable mode.</summary>
        public GedTemplatesManager(ILogger logger, FileSystem fileSystem, UserSettingsService userSettingsService, IPortableModeService portableModeService)
            : this(logger, fileSystem, userSettingsService)
        {
            PortableModeService = portableModeService;
        }

        private IPortableModeService PortableModeService { get; }

        private ILogger Logger { get; }
        private FileSystem FileSystem { get; }
        private UserSettingsService UserSettingsService { get; }

        private static string TemplatesPath => Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal(), "modeles", "ged");

        public List<GedTemplate> GetLocalTemplates()
        {
            return Directory.Exists(TemplatesPath)
                ? Directory.GetDirectories(TemplatesPath).OrderBy(d => d).Select(ReadTemplate).ToList()
                : new List<GedTemplate>();
        }

        /// <summary>The templates a new one may start from: every local template.</summary>
        public List<GedTemplate> GetBaseTemplates() => GetLocalTemplates();

        public bool IsValidTemplateName(string name) => !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(InvalidNameChars) < 0;

        public bool IsNotUsedTemplateName(string name) => !GetLocalTemplates().Any(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>Writes the template's folders (folders no longer in it are removed) and marks it saved.</summary>
        public void SaveTemplate(GedTemplate template)
        {
            var folder = Path.Combine(TemplatesPath, template.Name);
            Directory.CreateDirectory(folder);
            var wanted = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            WriteItems(template.Root, folder, wanted);
            foreach (var directory in Directory.GetDirectories(folder, "*", SearchOption.AllDirectories).OrderByDescending(d => d.Length))
            {
                if (!wanted.Contains(directory) && Directory.Exists(directory))
                {
                    Directory.Delete(directory, true);
                }
            }
            Logger?.Info("Save GED template " + template.Name);
            template.IsDirty = false;
        }

        /// <summary>A new template holding a copy of the base template's folders (none without a base), written at once.</summary>
        public GedTemplate CreateTemplate(string name, GedTemplate baseTemplate)
        {
            var template = new GedTemplate(name);
            baseTemplate?.Root.Items?.ForEach(i => template.Root.Add(i.Clone()));
            SaveTemplate(template);
            return template;
        }

        public void DeleteTemplate(GedTemplate template)
        {
            var folder = Path.Combine(TemplatesPath, template.Name);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Logger?.Info("Delete GED template " + template.Name);
        }

        private const string AccountingPeriodsCountSettingName = "GedAccountingPeriodsCount";

        /// <summary>The number of accounting periods the templates make folders for (the user's setting, 1 when unset).</summary>
        public int GetAccountingPeriodsCountSetting()
        {
            return int.TryParse(UserSettingsService?.GetValue(AccountingPeriodsCountSettingName), out var count) ? count : 1;
        }

        public void SetAccountingPeriodsCountSetting(int count)
        {
            UserSettingsService?.SetValue(AccountingPeriodsCountSettingName, count.ToString());
        }

        public bool IsValidTemplateItemName(string name) => IsValidTemplateName(name);

        /// <summary>Whether a folder of the parent already has that name (case aside).</summary>
        public bool IsUsedTemplateItemName(string name, GedTemplateItem parent)
            => parent?.Items?.Any(i => string.Equals(i.Text, name, StringComparison.OrdinalIgnoreCase)) == true;

        /// <summary>The special folders are named after their type (other than a movement folder).</summary>
        public bool IsSpecialTemplateItemName(string name)
            => Enum.GetNames(typeof(GedTemplateItemType)).Any(n => n != nameof(GedTemplateItemType.Movement) && string.Equals(n, name, StringComparison.OrdinalIgnoreCase));

        public void ChangeToSpecialTemplateItem(GedTemplateItem templateItem, string name)
        {
            templateItem.Type = (GedTemplateItemType)Enum.Parse(typeof(GedTemplateItemType), name, true);
            templateItem.SetText(templateItem.Type.ToString());
        }

        public List<string> GetCompaniesCodeUsingTemplate(GedTemplate template)
        {
            var file = Path.Combine(TemplatesPath, template.Name, CompaniesFileName);
            return File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToList() : new List<string>();
        }

        /// <summary>Builds the template's folders in the GED of every company using it; the errors by company code.</summary>
        public Dictionary<string, string> ApplyTemplate(GedTemplate template)
        {
            var errors = new Dictionary<string, string>();
            foreach (var companyCode in GetCompaniesCodeUsingTemplate(template))
            {
                try
                {
                    var documents = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal(), companyCode, "doc");
                    WriteItems(template.Root, documents, new HashSet<string>());
                }
                catch (Exception e)
                {
                    errors[companyCode] = e.Message;
                }
            }
            return errors;
        }

        /// <summary>Whether the results' messages are written in French (else in English).</summary>
        public bool MessageInFrench { get; set; }

        /// <summary>
        /// Builds the template's folders in the GED of the company and lists the company among the
        /// template's; a failure gives its message.
        /// </summary>
        public GedTemplateApplierResult ApplyTemplateTo(GedTemplate template, string companyCode)
        {
            try
            {
                var documents = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal(), companyCode, "doc");
                WriteItems(template.Root, documents, new HashSet<string>());
                var companies = GetCompaniesCodeUsingTemplate(template);
                if (!companies.Contains(companyCode))
                {
                    Directory.CreateDirectory(Path.Combine(TemplatesPath, template.Name));
                    File.AppendAllLines(Path.Combine(TemplatesPath, template.Name, CompaniesFileName), new[] { companyCode });
                }
                Logger?.Info("Apply GED template " + template.Name + " to " + companyCode);
                return new GedTemplateApplierResult
                {
                    Status = GedTemplateApplierResultStatus.Success,
                    Message = MessageInFrench ? "Modèle " + template.Name + " appliqué au dossier " + companyCode : "Template " + template.Name + " applied to company " + companyCode,
                };
            }
            catch (Exception e)
            {
                return new GedTemplateApplierResult
                {
                    Status = GedTemplateApplierResultStatus.Failure,
                    Message = (MessageInFrench ? "Echec de l'application du modèle " + template.Name + " au dossier " + companyCode + " : " : "Could not apply template " + template.Name + " to company " + companyCode + ": ") + e.Message,
                };
            }
        }

        public string ComputeApplyTemplateErrorsDetail(Dictionary<string, string> result)
        {
            var detail = new StringBuilder();
            foreach (var error in result)
            {
                detail.AppendLine(error.Key + " : " + error.Value);
            }
            return detail.ToString();
        }

        private static void WriteItems(GedTemplateItem item, string folder, HashSet<string> written)
        {
            item.Items?.ForEach(i =>
            {
                var path = Path.Combine(folder, i.Name);
                Directory.CreateDirectory(path);
                written.Add(path);
                WriteItems(i, path, written);
            });
        }

        private static GedTemplate ReadTemplate(string folder)
        {
            var template = new GedTemplate(Path.GetFileName(folder));
            ReadItems(template.Root, folder);
            template.IsDirty = false;
            return template;
        }

        private static void ReadItems(GedTemplateItem item, string folder)
        {
            foreach (var directory in Directory.GetDirectories(folder).OrderBy(d => d))
            {
                var child = new GedTemplateItem(item.Owner, Path.GetFileName(directory));
                item.Add(child);
                ReadItems(child, directory);
            }
        }
    }
}
