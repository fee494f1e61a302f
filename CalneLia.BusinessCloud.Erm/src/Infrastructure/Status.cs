/*
 * Six-state enum with integers 0 to 5, matching the other status enums in this namespace; its
 * EnumMember strings are what a text-based converter emits.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Status
    {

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

        /// <summary>
        /// InvalidFileType is the highest value, 5; a new member would follow the same pattern of
        /// an explicit number plus an EnumMember string.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "InvalidFileType")]
        InvalidFileType = 5,
    }
}
