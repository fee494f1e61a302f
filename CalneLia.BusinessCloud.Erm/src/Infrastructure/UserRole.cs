/*
 * Lists five roles as integers 0 to 4, each with an EnumMember string equal to its name for text
 * serialization.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum UserRole
    {

        /// <summary>
        /// Standard is 0, so a field of this type left unset reads as Standard.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "Standard")]
        Standard = 0,

        [global::System.Runtime.Serialization.EnumMember(Value = "UserAdmin")]
        UserAdmin = 1,

        [global::System.Runtime.Serialization.EnumMember(Value = "Admin")]
        Admin = 2,

        [global::System.Runtime.Serialization.EnumMember(Value = "Owner")]
        Owner = 3,

        [global::System.Runtime.Serialization.EnumMember(Value = "SubsAdmin")]
        SubsAdmin = 4,
    }
}
