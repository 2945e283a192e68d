/*
 * Sets up System.Text.Json so that several base types are read and written polymorphically. Each
 * modifier is called for every type contract the resolver builds. It acts only when the contract
 * is for one exact base type, and then lists that type's subclasses with a string discriminator.
 * The discriminator is written into the JSON. Renaming one, or removing a subclass, leaves JSON
 * already written with the old value unreadable.
 */
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using SyviDor.Remote.Server.Api.VaultItems.Entities;

namespace SyviDor.Remote.Server.Database;

public static class MartenJsonSerialization
{
    /// <summary>
    /// Replaces any resolver already set on the options with a fresh default resolver that carries
    /// these modifiers.
    /// </summary>
    public static void ConfigureJsonSerializer(JsonSerializerOptions options)
    {
        DefaultJsonTypeInfoResolver resolver = new();
        ConfigureResolver(resolver);
        options.TypeInfoResolver = resolver;
    }

    /// <summary>
    /// Available on its own for callers that already own a resolver. The modifiers run in the order
    /// added. Each touches only its own base type, so their order has no effect on the result.
    /// </summary>
    public static void ConfigureResolver(DefaultJsonTypeInfoResolver resolver)
    {
        resolver.Modifiers.Add(VaultItemInheritance);
        resolver.Modifiers.Add(VaultItemCredentialsInheritance);
        resolver.Modifiers.Add(ImportInheritance);
        resolver.Modifiers.Add(ExportInheritance);
        resolver.Modifiers.Add(CredentialSourceInheritance);
        resolver.Modifiers.Add(IPasswordInheritance);
    }

    /// <summary>
    /// The test is for the exact type. A subclass such as VaultItemRdp does not match, so
    /// polymorphism applies only where the declared type is VaultItem. Serializing a value typed as
    /// VaultItemRdp writes no discriminator.
    /// </summary>
    private static void VaultItemInheritance(JsonTypeInfo info)
    {
        if (info.Type != typeof(VaultItem))
            return;

        // Example: a VaultItemSsh held in a VaultItem-typed property is written with discriminator
        // "Ssh", and reading "Ssh" back creates a VaultItemSsh. Serializing a subclass missing
        // from this list throws instead of writing the base shape.
        info.PolymorphismOptions = new()
        {
            UnknownDerivedTypeHandling = System.Text.Json.Serialization.JsonUnknownDerivedTypeHandling.FailSerialization,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(VaultItemRdp), "Rdp"),
                new JsonDerivedType(typeof(VaultItemSsh), "Ssh"),
                new JsonDerivedType(typeof(VaultItemVnc), "Vnc"),
                new JsonDerivedType(typeof(VaultItemWebsite), "Website"),
                new JsonDerivedType(typeof(VaultItemTeamViewer), "TeamViewer"),
                new JsonDerivedType(typeof(VaultItemSupremo), "Supremo"),
                new JsonDerivedType(typeof(VaultItemAdditionalApp), "AdditionalApp"),
                new JsonDerivedType(typeof(VaultItemFileBrowser), "FileBrowser"),
            },
        };
    }
    /// <summary>
    /// Uses the same discriminator strings as the item kinds. Each base type is resolved on its
    /// own, so a shared "Rdp" in two hierarchies does not clash.
    /// </summary>
    private static void VaultItemCredentialsInheritance(JsonTypeInfo info)
    {
        if (info.Type != typeof(Api.VaultItems.Models.VaultItemCredentials))
            return;

        info.PolymorphismOptions = new()
        {
            UnknownDerivedTypeHandling = System.Text.Json.Serialization.JsonUnknownDerivedTypeHandling.FailSerialization,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemRdpCredentials), "Rdp"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemSshCredentials), "Ssh"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemVncCredentials), "Vnc"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemWebsiteCredentials), "Website"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemTeamViewerCredentials), "TeamViewer"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemSupremoCredentials), "Supremo"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemAdditionalAppCredentials), "AdditionalApp"),
                new JsonDerivedType(typeof(Api.VaultItems.Models.VaultItemFileBrowserCredentials), "FileBrowser"),
            },
        };
    }

    /// <summary>
    /// Import subclasses are selected by the source they import from, such as "Riverbird" or
    /// "Microsoft365".
    /// </summary>
    private static void ImportInheritance(JsonTypeInfo info)
    {
        if (info.Type != typeof(Api.Imports.Entities.Import))
            return;

        info.PolymorphismOptions = new()
        {
            UnknownDerivedTypeHandling = System.Text.Json.Serialization.JsonUnknownDerivedTypeHandling.FailSerialization,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(Api.Imports.Entities.ImportRiverbird), "Riverbird"),
                new JsonDerivedType(typeof(Api.Imports.Entities.ImportPleasantPasswordServer), "PleasantPasswordServer"),
                new JsonDerivedType(typeof(Api.Imports.Entities.ImportMicrosoft365), "Microsoft365"),
            }
        };
    }

    /// <summary>
    /// There is one registered subclass. Listing it still makes the "Tanss" discriminator be
    /// written and read, and makes any other subclass fail to serialize.
    /// </summary>
    private static void ExportInheritance(JsonTypeInfo info)
    {
        if (info.Type != typeof(Api.Exports.Entities.Export))
            return;

        info.PolymorphismOptions = new()
        {
            UnknownDerivedTypeHandling = System.Text.Json.Serialization.JsonUnknownDerivedTypeHandling.FailSerialization,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(Api.Exports.Entities.ExportTanss), "Tanss"),
            }
        };
    }

    /// <summary>
    /// A credential source is stored as either "PleasantPasswordServer" or "Keeper". The same
    /// string "PleasantPasswordServer" is also used for an Import subclass, without conflict.
    /// </summary>
    private static void CredentialSourceInheritance(JsonTypeInfo info)
    {
        if (info.Type != typeof(Api.CredentialSources.Entities.CredentialSource))
            return;

        info.PolymorphismOptions = new()
        {
            UnknownDerivedTypeHandling = System.Text.Json.Serialization.JsonUnknownDerivedTypeHandling.FailSerialization,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(Api.CredentialSources.Entities.CredentialSourcePleasantPasswordServer), "PleasantPasswordServer"),
                new JsonDerivedType(typeof(Api.CredentialSources.Entities.CredentialSourceKeeper), "Keeper"),
            }
        };
    }

    /// <summary>
    /// Matches the Password type itself. A value is kept either as "PlainText" or as
    /// "CredentialSource", a reference resolved through a credential source.
    /// </summary>
    private static void IPasswordInheritance(JsonTypeInfo info)
    {
        if (info.Type != typeof(Password))
            return;

        info.PolymorphismOptions = new()
        {
            UnknownDerivedTypeHandling = System.Text.Json.Serialization.JsonUnknownDerivedTypeHandling.FailSerialization,
            DerivedTypes =
            {
                new JsonDerivedType(typeof(PlainTextPassword), "PlainText"),
                new JsonDerivedType(typeof(CredentialSourcePassword), "CredentialSource"),
            }
        };
    }
}
