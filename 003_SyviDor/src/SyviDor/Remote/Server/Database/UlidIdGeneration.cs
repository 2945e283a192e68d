/*
 * Tells the document store how to assign IDs to string-keyed documents. The generated code sets a
 * new ULID string only when the ID member is null or empty, then returns that ID.
 */
using JasperFx.CodeGeneration;
using JasperFx.CodeGeneration.Frames;
using JasperFx.Core.Reflection;
using Marten.Schema;
using Marten.Schema.Identity;

namespace SyviDor.Remote.Server.Database;

public class UlidIdGeneration : IIdGeneration
{
    public IEnumerable<Type> KeyTypes { get; } = [typeof(string)];
    public bool RequiresSequences { get; }
    public bool IsNumeric { get; }

    public void GenerateCode(GeneratedMethod method, DocumentMapping mapping)
    {
        Use docVariable = new(mapping.DocumentType);

        // The doubled braces become "{0}" in the emitted code, and the document variable is
        // substituted there.
        method.Frames.Code($"if (string.IsNullOrEmpty({{0}}.{mapping.IdMember.Name}))", docVariable);
        method.Frames.Code($"    _setter({{0}}, {typeof(UlidIdGeneration).FullNameInCode()}.NewId());", docVariable);
        method.Frames.Code($"return {{0}}.{mapping.IdMember.Name};", docVariable);
    }

    /// <summary>
    /// When OverrideNewId is set and returns non-null, its value is used instead of a ULID. The
    /// property is static, so it applies to every ID generated in the process.
    /// </summary>
    public static string NewId() => OverrideNewId?.Invoke() ?? Ulid.NewUlid().ToString();
    public static Func<string>? OverrideNewId { get; set; }
}
