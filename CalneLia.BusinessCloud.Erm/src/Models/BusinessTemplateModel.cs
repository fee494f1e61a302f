/*
 * Plain holder pairing a template's Guid identifier with its code string.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
    using System;

    public class BusinessTemplateModel
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
    }
}
