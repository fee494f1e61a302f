/*
 * Holds six states, Pending through InvalidFileType, as integers 0 to 5, a separate type from the
 * other status enums despite sharing their names, numbers and EnumMember strings.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Status4
    {

        [global::System.Runtime.Serialization.EnumMember(Value = "Pending")]
        Pending = 0,

        [global::System.Runtime.Serialization.EnumMember(Value = "Verifying")]
        Verifying = 1,

        [global::System.Runtime.Serialization.EnumMember(Value = "Complete")]
        Complete = 2,

        [global::System.Runtime.Serialization.EnumMember(Value = "Quarantined")]
        Quarantined = 3,

        /// <summary>
        /// Values are set explicitly, so inserting a member above this one would not shift
        /// FileTooLarge off 4.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "FileTooLarge")]
        FileTooLarge = 4,

        [global::System.Runtime.Serialization.EnumMember(Value = "InvalidFileType")]
        InvalidFileType = 5,
    }
}
