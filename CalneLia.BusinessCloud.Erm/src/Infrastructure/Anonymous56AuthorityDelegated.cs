namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum Anonymous56AuthorityDelegated
    {
        [System.Runtime.Serialization.EnumMember(Value = @"NotAuthorised")]
        NotAuthorised = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"InviteRequested")]
        InviteRequested = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Authorised")]
        Authorised = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"InviteExpired")]
        InviteExpired = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"InviteDeclined")]
        InviteDeclined = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
        Unknown = 5,
    }
}
