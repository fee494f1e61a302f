/*
 * Normalises four infrastructure dimension shapes into one model with an id, an optional name and
 * a tag list. Every overload turns a missing tag collection into an empty array, so readers can
 * enumerate DimensionTags without a null check.
 */
using CalneLia.BusinessCloud.Erm.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class Dimensions
	{
		public Guid? Id { get; private set; }
		public string Name { get; private set; }
		public ICollection<DimensionTags> DimensionTags { get; private set; }

		/// <summary>
		/// This overload does not set Name, and neither do the Dimensions5 and Dimensions7
		/// overloads, so Name stays null for them.
		/// </summary>
		internal static Dimensions From(Dimensions4 dimensions)
			=> new Dimensions
			{
				Id = dimensions.Id,
				DimensionTags = dimensions.DimensionTags?.Select(x => new DimensionTags
				{
					Name = x.Name,
					ColourCode = x.ColourCode,
					Id = x.Id
				}).ToArray()??Array.Empty<DimensionTags>()
			};

		internal static Dimensions From(Dimensions5 dimensions)
			=> new Dimensions
			{
				Id = dimensions.Id,
				DimensionTags = dimensions.DimensionTags?.Select(x => new DimensionTags
				{
					Name = x.Name,
					ColourCode = x.ColourCode,
					Id = x.Id
				}).ToArray() ?? Array.Empty<DimensionTags>()
			};

		/// <summary>
		/// Reads the id and name from the nested Dimension object, which must be non-null. It maps
		/// TagId and TagName onto each tag's Id and Name.
		/// </summary>
		internal static Dimensions From(Dimensions6 dimensions)
			=> new Dimensions
			{
				Id = dimensions.Dimension.Id,
				Name = dimensions.Dimension.Name,
				DimensionTags = dimensions.Tags?.Select(x => new DimensionTags
				{
					Name = x.TagName,
					ColourCode = x.ColourCode,
					Id = x.TagId
				}).ToArray() ?? Array.Empty<DimensionTags>()
			};

		internal static Dimensions From(Dimensions7 dimensions)
						=> new Dimensions
						{
							Id = dimensions.Id,
							DimensionTags = dimensions.DimensionTags?.Select(x => new DimensionTags
							{
								Name = x.Name,
								ColourCode = x.ColourCode,
								Id = x.Id
							}).ToArray() ?? Array.Empty<DimensionTags>()
						};
	}
}
