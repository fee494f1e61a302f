namespace CalneLia.MireVan.Forms.Archiving
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class ArchivingResource
    {
        private static ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ArchivingResource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ArchivingResource.resourceMan == null)
                {
                    ArchivingResource.resourceMan = new global::System.Resources.ResourceManager("CalneLia.MireVan.Forms.Archiving.ArchivingResource", typeof(ArchivingResource).Assembly);
                }

                return ArchivingResource.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ImpossibleToArchive => ResourceManager.GetString(nameof(ImpossibleToArchive), resourceCulture);
    }
}
