/*
 * Contact reference inside a relationship, holding only the contact's Guid.
 */
using System;

namespace CalneLia.BusinessCloud.Erm.Models
{
	public class LinkedContactModel
	{
		public Guid Id { get; set; }
	}
}
