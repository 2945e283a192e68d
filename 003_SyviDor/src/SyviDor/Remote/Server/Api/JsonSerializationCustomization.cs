/*
 * Shapes the System.Text.Json contracts for API types so that encrypted secrets, hashes and tokens
 * are dropped, personal credential lists show only the current user's entries, and non-nullable
 * properties must be present and non-null in incoming JSON. Modify adds a string enum converter,
 * lets the Marten setup configure the shared resolver, then appends modifiers that the resolver
 * runs in the order added for each JsonTypeInfo it builds. The removal modifiers match an exact
 * type and a JSON property name, and they silently do nothing if no property has that name. The
 * credential modifiers swap in getters that read the current user each time an object is written,
 * so one cached contract gives per-request output. ThrowNullableRequired is added last, so it only
 * sees properties left by the earlier modifiers.
 */
using System.Collections.Immutable;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Text.Json.Serialization;
using JasperFx.Core;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api;

public static class JsonSerializationCustomization
{
    /// <see cref="MartenJsonSerialization.ConfigureResolver"/>
    public static void Modify(JsonSerializerOptions serializerOptions,
        DefaultJsonTypeInfoResolver defaultResolver,
        ICurrentUserService currentUserService)
    {
        // Enums are read and written as their names instead of integers.
        serializerOptions.Converters.Add(new JsonStringEnumConverter());

        // Marten's resolver setup is applied before the modifiers below are appended, so the
        // modifiers added here run after whatever it adds.
        MartenJsonSerialization.ConfigureResolver(defaultResolver);

        defaultResolver.Modifiers.Add(PasswordForbiddenProperties);
        defaultResolver.Modifiers.Add(TotpForbiddenProperties);
        defaultResolver.Modifiers.Add(EmployeeForbiddenProperties);
        // The lambda turns the two-argument method into an Action<JsonTypeInfo> and captures the
        // service, so the current user is looked up later, inside the getters.
        defaultResolver.Modifiers.Add(info => VaultItemForbiddenProperties(info, currentUserService));
        defaultResolver.Modifiers.Add(info => VaultFolderForbiddenProperties(info, currentUserService));
        defaultResolver.Modifiers.Add(info => RdpGatewayForbiddenProperties(info, currentUserService));
        defaultResolver.Modifiers.Add(ImportForbiddenProperties);
        defaultResolver.Modifiers.Add(ExportForbiddenProperties);
        defaultResolver.Modifiers.Add(CredentialSourceForbiddenProperties);
        defaultResolver.Modifiers.Add(ThrowNullableRequired);
    }

    /// <summary>
    /// A property removed from the contract is neither written to responses nor read from request
    /// bodies.
    /// </summary>
    private static readonly Action<JsonTypeInfo> PasswordForbiddenProperties = info =>
    {
        if (info.Type == typeof(PlainTextPassword))
        {
            info.Properties.RemoveAll(f => f.Name == "encryptedPassword");
        }
    };

    private static readonly Action<JsonTypeInfo> TotpForbiddenProperties = info =>
    {
        if (info.Type == typeof(Totp))
        {
            info.Properties.RemoveAll(f => f.Name == "encryptedSecret");
        }
    };

    private static readonly Action<JsonTypeInfo> EmployeeForbiddenProperties = info =>
    {
        if (info.Type == typeof(Employee))
        {
            info.Properties.RemoveAll(f => f.Name == "passwordHash");
        }
    };

    private static void VaultItemForbiddenProperties(JsonTypeInfo info,
        ICurrentUserService currentUserService)
    {
        if (info.Type == typeof(VaultItemRdp))
        {
            // First throws if no property has this name, so renaming the collection fails when the
            // contract is built instead of leaking it unfiltered.
            var prop = info.Properties.First((f => f.Name == "personalCredentials"));
            // The replacement getter runs on every serialization. For example, an item holding
            // entries for employees A and B, written while A is the current user, yields a list
            // with only A's entry, or an empty list if A has none.
            prop.Get = obj =>
            {
                var item = (VaultItemRdp)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }

        // The same filtering is repeated for each item type, and each getter's cast matches the
        // type tested just above it.
        if (info.Type == typeof(VaultItemSsh))
        {
            var prop = info.Properties.First((f => f.Name == "personalCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultItemSsh)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }

        if (info.Type == typeof(VaultItemVnc))
        {
            var prop = info.Properties.First((f => f.Name == "personalCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultItemVnc)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }

        if (info.Type == typeof(VaultItemWebsite))
        {
            var prop = info.Properties.First((f => f.Name == "personalCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultItemWebsite)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }

        if (info.Type == typeof(VaultItemAdditionalApp))
        {
            var prop = info.Properties.First((f => f.Name == "personalCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultItemAdditionalApp)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }
    }

    private static void RdpGatewayForbiddenProperties(JsonTypeInfo info,
        ICurrentUserService currentUserService)
    {
        if (info.Type == typeof(RdpGateway))
        {
            // Gateways carry per-employee credentials too and are filtered the same way.
            var prop = info.Properties.First((f => f.Name == "personalCredentials"));
            prop.Get = obj =>
            {
                var item = (RdpGateway)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }
    }

    private static void VaultFolderForbiddenProperties(JsonTypeInfo info,
        ICurrentUserService currentUserService)
    {
        if (info.Type == typeof(VaultFolder))
        {
            // A folder holds four separate personal credential collections (RDP, SSH, website,
            // VNC), and each one gets its own filtering getter.
            var prop = info.Properties.First((f => f.Name == "personalRdpCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultFolder)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalRdpCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };

            // Reusing prop is safe because the getters capture only the service, not this
            // variable.
            prop = info.Properties.First((f => f.Name == "personalSshCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultFolder)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalSshCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };

            prop = info.Properties.First((f => f.Name == "personalWebsiteCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultFolder)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalWebsiteCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };

            prop = info.Properties.First((f => f.Name == "personalVncCredentials"));
            prop.Get = obj =>
            {
                var item = (VaultFolder)obj;
                var currentUser = currentUserService.RequiredCurrentUser;
                var credentials = item.PersonalVncCredentials
                    .Where(f => f.EmployeeId == currentUser.Id)
                    .ToList();
                return credentials;
            };
        }
    }

    private static void ImportForbiddenProperties(JsonTypeInfo info)
    {
        // The two import types each hide a different encrypted field.
        if (info.Type == typeof(ImportRiverbird))
        {
            info.Properties.RemoveAll(f => f.Name == "encryptedPassword");
        }
        else if (info.Type == typeof(ImportMicrosoft365))
        {
            info.Properties.RemoveAll(f => f.Name == "encryptedClientSecret");
        }
    }

    private static void ExportForbiddenProperties(JsonTypeInfo info)
    {
        if (info.Type == typeof(ExportTanss))
        {
            info.Properties.RemoveAll(f => f.Name == "encryptedApiToken");
        }
    }

    private static void CredentialSourceForbiddenProperties(JsonTypeInfo info)
    {
        if (info.Type == typeof(PleasantPasswordServerEmployeeAuth))
        {
            // All three token-related properties are removed, including the plain expiresAt value.
            info.Properties.RemoveAll(f => f.Name is "encryptedAccessToken" or "expiresAt"
                or "encryptedRefreshToken");
        }
        else if (info.Type == typeof(CredentialSourceKeeper))
        {
            // The whole config object is hidden, not just single fields inside it.
            info.Properties.RemoveAll(f => f.Name == "config");
        }
    }

    /// <see cref="JsonSourceGenerationOptionsAttribute.RespectNullableAnnotations"/>
    /// <see cref="https://learn.microsoft.com/en-us/dotnet/standard/serialization/system-text-json/missing-members#custom-code-to-throw-on-missing-members"/>
    private static void ThrowNullableRequired(JsonTypeInfo jsonTypeInfo)
    {
        // The context reads the nullable reference annotations declared on each property through
        // reflection.
        var context = new NullabilityInfoContext();
        foreach (var property in jsonTypeInfo.Properties)
        {
            // Only settable properties backed by a PropertyInfo and not used for extension data
            // are handled, so read-only properties, fields and extension data are left unchanged.
            if (property is not
                {
                    Set: { } setter,
                    AttributeProvider: PropertyInfo propertyInfo,
                    IsExtensionData: false
                })
            {
                continue;
            }

            var nullability = context.Create(propertyInfo);
            // Properties whose declared write state is nullable or unknown stay optional.
            if (nullability.WriteState is not NullabilityState.NotNull)
            {
                continue;
            }

            // Marking the property required makes deserialization fail when the JSON omits it
            // entirely.
            property.IsRequired = true;

            // A plain value type cannot receive null anyway, so the setter is wrapped only for
            // reference types, plus the Nullable<T> case the condition lets through.
            if (!(propertyInfo.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null))
            {
                // Being required only covers an absent property. This wrapper rejects an explicit
                // null, for example {"name": null} for a non-nullable string Name, with a
                // JsonException naming the type and the property.
                property.Set = (obj, val) =>
                {
                    if (val is null)
                    {
                        throw new JsonException(
                            $"JSON deserialization for type '{jsonTypeInfo.Type}' was missing required property '{property.Name}'.");
                    }

                    // The setter captured before the replacement does the actual assignment once
                    // the value has passed the null check.
                    setter(obj, val);
                };
            }
        }
    }
}
