/*
 * Enumerates six states with explicit integers 0 to 5; the EnumMember Value on each member
 * supplies the string used when a serializer writes the enum as text.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Status3
    {

        [global::System.Runtime.Serialization.EnumMember(Value = "Pending")]
        Pending = 0,

        [global::System.Runtime.Serialization.EnumMember(Value = "Verifying")]
        Verifying = 1,

        [global::System.Runtime.Serialization.EnumMember(Value = "Complete")]
        Complete = 2,

        /// <summary>
        /// Quarantined is 3; code that stores or compares the integer depends on these numbers
        /// staying fixed.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "Quarantined")]
        Quarantined = 3,

        [global::System.Runtime.Serialization.EnumMember(Value = "FileTooLarge")]
        FileTooLarge = 4,

        [global::System.Runtime.Serialization.EnumMember(Value = "InvalidFileType")]
        InvalidFileType = 5,
    }
}
