/*
 * Six states, numbered 0 to 5 with EnumMember strings equal to their names, carried as a separate
 * enum even though V1GetContactAttachmentResponseModelStatus declares identical members.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum V1GetClientAttachmentResponseModelStatus
    {

        /// <summary>
        /// Pending at 0 is the default, so an unassigned value of this type reads as Pending.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "Pending")]
        Pending = 0,

        [global::System.Runtime.Serialization.EnumMember(Value = "Verifying")]
        Verifying = 1,

        [global::System.Runtime.Serialization.EnumMember(Value = "Complete")]
        Complete = 2,

        [global::System.Runtime.Serialization.EnumMember(Value = "Quarantined")]
        Quarantined = 3,

        [global::System.Runtime.Serialization.EnumMember(Value = "FileTooLarge")]
        FileTooLarge = 4,

        [global::System.Runtime.Serialization.EnumMember(Value = "InvalidFileType")]
        InvalidFileType = 5,
    }
}
