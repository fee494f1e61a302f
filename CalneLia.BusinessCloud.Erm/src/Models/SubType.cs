/*
 * Defines small link models and a sub-type model whose From overloads map five infrastructure
 * sub-type shapes onto it. Each overload copies identity, grouping, flags, and the schema and
 * UI-hint strings. It rebuilds BusinessTemplate and Legislation as new model objects, or leaves
 * them null when the source has none.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
    /// <summary>
    /// Refers to another record by string id alone; PhoneNumberModel uses it for PhoneNumberType.
    /// </summary>
    public class LinkedModel
    {
        public string Id { get; set; }
    }

    public class SubLegislation
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Id and Name, set by every From overload, come from NamedLinkedModel, not from this class.
    /// </summary>
    public class SubTypeModel : NamedLinkedModel
    {
        public bool IsRegistered { get; set; }
        public bool IsDefault { get; set; }
        public bool IsUnclassified { get; set; }
        public string Grouping { get; set; }
        /// <summary>
        /// PropertySchema and UiHints are copied as raw strings; no overload parses or checks them.
        /// </summary>
        public string PropertySchema { get; set; }
        public string UiHints { get; set; }
        public LegislationModel Legislation { get; set; }
        public BusinessTemplateModel BusinessTemplate { get; set; }

        /// <summary>
        /// SubType8 and SubType9 copy IsUnclassified from the source. BusinessTemplate keeps only
        /// Id and Code, and Legislation keeps Id, Name and Code.
        /// </summary>
        internal static SubTypeModel From(Infrastructure.SubType8 subType) => new SubTypeModel
        {
            Id = subType.Id,
            Name = subType.Name,
            Grouping = subType.Grouping,
            IsDefault = subType.IsDefault,
            IsRegistered = subType.IsRegistered,
            IsUnclassified = subType.IsUnclassified,
            PropertySchema = subType.PropertySchema,
            UiHints = subType.UiHints,
            BusinessTemplate = subType.BusinessTemplate is null ? null : new BusinessTemplateModel { Id = subType.BusinessTemplate.Id, Code = subType.BusinessTemplate.Code },
            Legislation = subType.Legislation is null? null : new LegislationModel { Id = subType.Legislation.Id, Name = subType.Legislation.Name, Code = subType.Legislation.Code }
        };

        internal static SubTypeModel From(Infrastructure.SubType9 subType) => new SubTypeModel
        {
            Id = subType.Id,
            Name = subType.Name,
            Grouping = subType.Grouping,
            IsDefault = subType.IsDefault,
            IsRegistered = subType.IsRegistered,
            IsUnclassified = subType.IsUnclassified,
            PropertySchema = subType.PropertySchema,
            UiHints = subType.UiHints,
            BusinessTemplate = subType.BusinessTemplate is null ? null : new BusinessTemplateModel { Id = subType.BusinessTemplate.Id, Code = subType.BusinessTemplate.Code },
            Legislation = subType.Legislation is null ? null : new LegislationModel { Id = subType.Legislation.Id, Name = subType.Legislation.Name, Code = subType.Legislation.Code }
        };

        /// <summary>
        /// SubType14 and SubType12 set IsUnclassified to false whatever the source holds.
        /// </summary>
        internal static SubTypeModel From(Infrastructure.SubType14 subType) => new SubTypeModel
        {
            Id = subType.Id,
            Name = subType.Name,
            Grouping = subType.Grouping,
            IsDefault = subType.IsDefault,
            IsRegistered = subType.IsRegistered,
            IsUnclassified = false,
            PropertySchema = subType.PropertySchema,
            UiHints = subType.UiHints,
            BusinessTemplate = subType.BusinessTemplate is null ? null : new BusinessTemplateModel { Id = subType.BusinessTemplate.Id, Code = subType.BusinessTemplate.Code },
            Legislation = subType.Legislation is null ? null : new LegislationModel { Id = subType.Legislation.Id, Name = subType.Legislation.Name, Code = subType.Legislation.Code }
        };

        internal static SubTypeModel From(Infrastructure.SubType12 subType) => new SubTypeModel
        {
            Id = subType.Id,
            Name = subType.Name,
            Grouping = subType.Grouping,
            IsDefault = subType.IsDefault,
            IsRegistered = subType.IsRegistered,
            IsUnclassified = false,
            PropertySchema = subType.PropertySchema,
            UiHints = subType.UiHints,
            BusinessTemplate = subType.BusinessTemplate is null ? null : new BusinessTemplateModel { Id = subType.BusinessTemplate.Id, Code = subType.BusinessTemplate.Code },
            Legislation = subType.Legislation is null ? null : new LegislationModel { Id = subType.Legislation.Id, Name = subType.Legislation.Name, Code = subType.Legislation.Code }
        };

        /// <summary>
        /// This overload does not assign IsUnclassified, so it keeps the bool default of false, the
        /// same result as the SubType14 and SubType12 overloads.
        /// </summary>
        internal static SubTypeModel From(Infrastructure.SubType15 subType) => new SubTypeModel
        {
            Id = subType.Id,
            Name = subType.Name,
            Grouping = subType.Grouping,
            IsDefault = subType.IsDefault,
            IsRegistered = subType.IsRegistered,
            PropertySchema = subType.PropertySchema,
            UiHints = subType.UiHints,
            BusinessTemplate = subType.BusinessTemplate is null ? null : new BusinessTemplateModel { Id = subType.BusinessTemplate.Id, Code = subType.BusinessTemplate.Code },
            Legislation = subType.Legislation is null ? null : new LegislationModel { Id = subType.Legislation.Id, Name = subType.Legislation.Name, Code = subType.Legislation.Code }
        };
    }
}
