/*
 * Client summary on a relationship: its id, active and prospect flags, and an optional inactive
 * date.
 */
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class LinkedClientModel
	{
		public Guid Id { get; set; }
		public bool IsActive { get; set; }
		public DateTimeOffset? InactiveDate { get; set; }
		public bool IsProspect { get; set; }
	}
}
