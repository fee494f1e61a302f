/*
 * Abstract base supplying the shared Guid Id and Name to named references.
 */
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public abstract class NamedLinkedModel
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
	}
}
