/*
 * Sources an import can read from: Riverbird, PleasantPasswordServer or Microsoft365. Each member
 * serializes to its EnumMember string, so the API never sees the numeric ordinals 0 to 2.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum ImportType {
        [EnumMember(Value = "Riverbird")]
        #pragma warning disable CS1591
        Riverbird,
        #pragma warning restore CS1591
        [EnumMember(Value = "PleasantPasswordServer")]
        #pragma warning disable CS1591
        PleasantPasswordServer,
        #pragma warning restore CS1591
        [EnumMember(Value = "Microsoft365")]
        #pragma warning disable CS1591
        Microsoft365,
        #pragma warning restore CS1591
    }
}
