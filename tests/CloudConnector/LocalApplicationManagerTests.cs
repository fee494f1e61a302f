/*
 * Checks how the local application manager reads connector definitions from a site's local and
 * global connector folders. A local definition overrides a global one of the same name, and schema
 * names resolve to files in either folder's schemas subfolder. A definition's links pick a linked
 * definition by testing their conditions against options the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.SystemWrapper.IO;
using Xunit;

namespace Tests.CloudConnector
{
    public class LocalApplicationManagerTests
    {
        [Fact]
        public void ReadsDefinitionsSchemasAndLinksFromTheSiteConnectorsFolders()
        {
            // The writes below rely on NewSite having created both connecteurs folders and their
            // schemas subfolders, since File.WriteAllText does not create directories.
            var root = Setup.NewSite();
            string local = Path.Combine(root, "local", "connecteurs"), global = Path.Combine(root, "global", "connecteurs");
            File.WriteAllText(Path.Combine(global, "compta.json"), "{\"description\":\"globale\"}");
            File.WriteAllText(Path.Combine(local, "compta.json"),
                "{\"description\":\"locale\",\"injector\":{\"name\":\"inj\",\"payload\":{\"format\":\"json\",\"contents\":[{\"name\":\"e\",\"schema\":\"Entries\"},{\"name\":\"p\",\"schema\":\"periods\",\"binding\":\"absent\"}]}}}");
            File.WriteAllText(Path.Combine(local, "schemas", "entries.json"), "{}");
            File.WriteAllText(Path.Combine(global, "schemas", "periods.json"), "{}");
            // With mode "manuel" and niveau 1 only the second condition holds, because 1 is not
            // greater than 2. Its prefix is spelled "Options", so the result below also expects
            // that prefix to be read without regard to case.
            File.WriteAllText(Path.Combine(global, "choix.json"), "{\"ui\":{\"resources\":[{\"name\":\"r1\",\"type\":\"text\"}]},\"links\":["
                + "{\"name\":\"a\",\"link\":\"Variante Auto\",\"condition\":\"options.mode eq 'auto'\"},"
                + "{\"name\":\"m\",\"link\":\"Variante Manuelle\",\"condition\":\"Options.mode eq 'manuel' and not (options.niveau gt 2)\"}]}");
            File.WriteAllText(Path.Combine(global, "variante_auto.json"), "{\"description\":\"auto\",\"ui\":{}}");
            File.WriteAllText(Path.Combine(global, "variante_manuelle.json"), "{\"description\":\"manuelle\",\"ui\":{}}");
            var manager = new LocalApplicationManager(root, new FileSystem());
            var id = Guid.NewGuid();
            var manual = new List<ApplicationOption> { new ApplicationOption { Key = "mode", Value = "manuel" }, new ApplicationOption { Key = "niveau", Value = 1 } };

            // The names are capitalised while the files are lower case, so name matching is
            // expected to ignore case.
            var compta = manager.GetLocalApplicationByName("Compta", id, null);
            var chosen = manager.GetLocalApplicationByName("Choix", id, manual);

            Assert.Equal("locale", compta.Description);
            Assert.Equal(id, compta.Id);
            // "Entries" resolves to the local entries.json, while "periods" exists only globally
            // and falls back there.
            Assert.Equal(Path.Combine(local, "schemas", "entries.json"), compta.Injector.Payload.Contents[0].Schema);
            Assert.Equal(Path.Combine(global, "schemas", "periods.json"), compta.Injector.Payload.Contents[1].Schema);
            Assert.Null(compta.Injector.Payload.Contents[1].Binding);
            // The description comes from variante_manuelle.json, found through the link "Variante
            // Manuelle", but the single resource r1 still comes from choix.json.
            Assert.Equal("manuelle", chosen.Description);
            Assert.Equal("r1", Assert.Single(chosen.UserInterface.Resources).Name);
            Assert.Equal("manuel", chosen.Options["mode"]);
            Assert.Null(manager.GetLocalApplicationByName("Inconnue", id, null));
        }
    }
}
