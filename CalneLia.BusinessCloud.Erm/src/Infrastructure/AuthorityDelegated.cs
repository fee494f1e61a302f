/*
 * Lists six delegated-authority states, from NotAuthorised = 0 to Unknown = 5. Each member has an
 * EnumMember Value equal to its own name, so serializers that honour EnumMember read and write
 * those names.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System.Runtime.Serialization;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum AuthorityDelegated
    {
        
        [EnumMember(Value = @"NotAuthorised")]
        NotAuthorised = 0,
        
        [EnumMember(Value = @"InviteRequested")]
        InviteRequested = 1,
        
        [EnumMember(Value = @"Authorised")]
        Authorised = 2,
        
        [EnumMember(Value = @"InviteExpired")]
        InviteExpired = 3,
        
        [EnumMember(Value = @"InviteDeclined")]
        InviteDeclined = 4,
        
        [EnumMember(Value = @"Unknown")]
        Unknown = 5,
    }
}
