/*
 * Maps six states to integers 0 to 5 and, through EnumMember, to the strings used when the value
 * is serialized as text rather than as a number.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Response399Status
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
        /// Casting an int outside 0 to 5 to this type still succeeds, giving a value that matches
        /// no member.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "InvalidFileType")]
        InvalidFileType = 5,
    }
}
