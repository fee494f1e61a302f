/*
 * Names five pipelines as integers 0 to 4, with EnumMember strings matching each member name for
 * when the enum is written as text.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum V1DeletePipelinesRequestModelPipelineName
    {

        /// <summary>
        /// ErmEntities is 0, so an unset field of this type means ErmEntities rather than no
        /// pipeline.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMember(Value = "ErmEntities")]
        ErmEntities = 0,

        [global::System.Runtime.Serialization.EnumMember(Value = "ClientV2")]
        ClientV2 = 1,

        [global::System.Runtime.Serialization.EnumMember(Value = "Contacts")]
        Contacts = 2,

        [global::System.Runtime.Serialization.EnumMember(Value = "Notes")]
        Notes = 3,

        [global::System.Runtime.Serialization.EnumMember(Value = "Relationships")]
        Relationships = 4,
    }
}
