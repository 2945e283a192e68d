/*
 * Reads users and groups from a Microsoft 365 tenant through the Microsoft Graph API and passes
 * them to the employee and employee-group import helpers, which write through a Marten session.
 * ProcessImport checks the stored configuration and opens a DI scope for the session and file
 * service. It then calls ImportUsersAndSyncGroups, which builds an authenticated
 * GraphServiceClient and runs whichever user and group steps the import enables. The client signs
 * in with either a certificate from the file service or a decrypted client secret, and it can
 * target a configured authority host and Graph base URL.
 */
using Azure.Core;
using Azure.Identity;
using Marten;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Graph;
using Microsoft.Graph.Authentication;
using Microsoft.Graph.Models;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.Imports;

public class Microsoft365Importer : Importer<ImportMicrosoft365>
{
    private readonly IPersistedCryptoService _persistedCryptoService;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILogger<Microsoft365Importer> _logger;

    public Microsoft365Importer(IPersistedCryptoService persistedCryptoService, IServiceProvider serviceProvider, ILogger<Microsoft365Importer> logger)
    {
        _persistedCryptoService = persistedCryptoService;
        _serviceProvider = serviceProvider;
        _logger = logger;
    }

    /// <summary>
    /// Graph ServiceExceptions are mapped to InvalidOperationExceptions by status code (401, 403,
    /// other) and rethrown to the caller, because a throw inside one catch clause is not handled by
    /// the sibling catch (Exception). Every other failure, including an incomplete configuration
    /// and the wrapped credential errors, is logged here and returned as an error ImportResult.
    /// </summary>
    protected override async Task<ImportResult> ProcessImport(ImportMicrosoft365 import,
        CancellationToken token)
    {
        try
        {
            if (!IsImportConfigured(import))
            {
                throw new InvalidOperationException("M365 import not properly configured");
            }

            _logger.LogInformation("Processing Microsoft 365 import: {ImportName}", import.Name);
            // The scope owns the session and file service and disposes them when ProcessImport
            // returns; the import helpers are also built from this scope's provider.
            using var scope = _serviceProvider.CreateScope();
            var session = scope.ServiceProvider.GetRequiredService<IDocumentSession>();
            var fileService = scope.ServiceProvider.GetRequiredService<IFileService>();

            var (importedUsersCount, syncedGroupsCount) =
                await ImportUsersAndSyncGroups(scope, import, session, fileService, token);

            var successMessage = Texts.Microsoft365Importer_ImportSuccess.Format(importedUsersCount.ToString(),
                syncedGroupsCount.ToString());
            return ImportResult.Success(successMessage);
        }
        catch (Microsoft.Graph.ServiceException graphEx) when (graphEx.ResponseStatusCode == 401)
        {
            throw new InvalidOperationException("Microsoft 365 authentication failed. Please verify your credentials. Error: " + graphEx.Message,
                graphEx);
        }
        catch (Microsoft.Graph.ServiceException graphEx) when (graphEx.ResponseStatusCode == 403)
        {
            throw new InvalidOperationException("Insufficient permissions. Please ensure the application has the required Graph API permissions.",
                graphEx);
        }
        catch (Microsoft.Graph.ServiceException graphEx)
        {
            throw new InvalidOperationException("Microsoft Graph API error: " + graphEx.Message, graphEx);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Microsoft 365 import failed: {ImportName}", import.Name);
            return ImportResult.Error(Texts.Microsoft365Importer_ImportFailed.Format(ex.Message));
        }
    }

    private async Task<(int ImportedUsers, int SyncedGroups)> ImportUsersAndSyncGroups(IServiceScope scope,
        ImportMicrosoft365 import,
        IDocumentSession session,
        IFileService fileService, CancellationToken token = default)
    {
        var graphClient = await CreateGraphClient(import, fileService);

        var importedUsersCount = 0;
        var syncedGroupsCount = 0;

        // Each enabled step saves its own changes, so users are committed before the group step
        // starts and a later group failure does not undo them. A disabled step leaves its count at
        // 0.
        if (import.ImportUsers)
        {
            // ActivatorUtilities builds the helper from the scoped provider, taking its
            // constructor dependencies from there.
            var employeeImportHelper = ActivatorUtilities.CreateInstance<EmployeeImportHelper>(scope.ServiceProvider);
            var employees = await LoadEmployeesFromMicrosoft365(graphClient, token);
            importedUsersCount = await employeeImportHelper.ImportEmployees(session, import, employees, token);
            await session.SaveChangesAsync(token);
        }

        if (import.ImportGroups)
        {
            var employeeGroupImportHelper =
                ActivatorUtilities.CreateInstance<EmployeeGroupImportHelper>(scope.ServiceProvider);
            var groups = await LoadGroupsFromMicrosoft365(graphClient, token);
            syncedGroupsCount = await employeeGroupImportHelper.ImportGroups(session, import, groups, token);
            await session.SaveChangesAsync(token);
        }

        return (importedUsersCount, syncedGroupsCount);
    }

    private bool IsImportConfigured(ImportMicrosoft365 import)
    {
        // For example, a tenant ID and client ID with only a certificate file ID pass this check,
        // while the same IDs with neither a secret nor a certificate fail it.
        return !string.IsNullOrWhiteSpace(import.TenantId) &&
               !string.IsNullOrWhiteSpace(import.ClientId) &&
               (!string.IsNullOrWhiteSpace(import.EncryptedClientSecret) ||
                !string.IsNullOrWhiteSpace(import.CertificateFileId));
    }

    private async Task<GraphServiceClient> CreateGraphClient(ImportMicrosoft365 import, IFileService fileService)
    {
        TokenCredential credential;
        var graphOptions = _serviceProvider.GetRequiredService<IOptions<Microsoft365Options>>().Value;
        // With no configured authority host this falls back to the Azure Identity default. A
        // configured host also sets DisableInstanceDiscovery in both credential branches below.
        var authorityHost = graphOptions.AuthorityHost ?? new TokenCredentialOptions().AuthorityHost;

        // A certificate file ID takes precedence: when both a certificate and a client secret are
        // stored, the secret is not used.
        if (!string.IsNullOrWhiteSpace(import.CertificateFileId))
        {
            // Certificate authentication using file service
            try
            {
                var cert = await LoadCertificateFromFileService(import, fileService);
                var options = new ClientCertificateCredentialOptions
                {
                    SendCertificateChain = true,
                    AuthorityHost = authorityHost,
                    DisableInstanceDiscovery = graphOptions.AuthorityHost is not null
                };
                credential = new ClientCertificateCredential(import.TenantId, import.ClientId, cert, options);
            }
            catch (Exception ex)
            {
                // This also catches the InvalidOperationExceptions thrown by
                // LoadCertificateFromFileService and wraps them again with this prefix.
                throw new InvalidOperationException("Failed to load certificate from file service: " + ex.Message, ex);
            }
        }
        else if (!string.IsNullOrWhiteSpace(import.EncryptedClientSecret))
        {
            // Client secret authentication
            try
            {
                // The stored secret is decrypted under the ImportPassword key purpose. A
                // CryptographicException from that step is reported separately from other
                // credential setup errors.
                var clientSecret = _persistedCryptoService.Decrypt(import.EncryptedClientSecret, KeyPurpose.ImportPassword);
                credential = new ClientSecretCredential(import.TenantId, import.ClientId, clientSecret, new ClientSecretCredentialOptions
                {
                    AuthorityHost = authorityHost,
                    DisableInstanceDiscovery = graphOptions.AuthorityHost is not null
                });
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new InvalidOperationException("Failed to decrypt client secret.", ex);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to authenticate with Microsoft 365.", ex);
            }
        }
        else
        {
            throw new InvalidOperationException("No authentication method configured. Please provide either a certificate file or client secret.");
        }

        // Another Graph host only gets the token when it is named as an allowed host.
        var graphClient = string.IsNullOrWhiteSpace(graphOptions.GraphBaseUrl)
            ? new GraphServiceClient(credential)
            : new GraphServiceClient(new AzureIdentityAuthenticationProvider(credential,
                [new Uri(graphOptions.GraphBaseUrl).Host], null, true), graphOptions.GraphBaseUrl.TrimEnd('/'));
        // With no base URL, the client uses the SDK's default Graph endpoint. Otherwise the base
        // URL is used with its trailing slash trimmed, so one ending in "/v1.0/" becomes "/v1.0",
        // and continuous access evaluation is enabled on the authentication provider.
        return graphClient;
    }

    private async Task<System.Security.Cryptography.X509Certificates.X509Certificate2> LoadCertificateFromFileService(ImportMicrosoft365 import, IFileService fileService)
    {
        if (string.IsNullOrWhiteSpace(import.CertificateFileId))
        {
            throw new InvalidOperationException("Certificate file ID is missing or empty.");
        }

        try
        {
            // Load certificate from file service using the file ID
            var certData = await fileService.GetFile(import.CertificateFileId);
            if (certData == null)
            {
                throw new InvalidOperationException($"Certificate file with ID '{import.CertificateFileId}' not found.");
            }

            // The file is read as PKCS#12 with no password, so a password-protected file fails
            // here and is wrapped by the catch below.
            var cert = System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadPkcs12(
                certData,
                password: null,
                keyStorageFlags: System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.DefaultKeySet);

            // A certificate holding only a public key cannot sign the client assertion, so it is
            // rejected before any token request is made.
            if (!cert.HasPrivateKey)
            {
                throw new InvalidOperationException("The certificate does not contain a private key.");
            }
            return cert;
        }
        catch (Exception ex) when (ex is not InvalidOperationException)
        {
            // InvalidOperationExceptions raised above pass through unchanged; anything else, such
            // as a read or parse error, gets this explanatory prefix.
            throw new InvalidOperationException("Failed to load certificate from file service: " + ex.Message, ex);
        }
    }


    private async Task<List<ImportEmployee>> LoadEmployeesFromMicrosoft365(GraphServiceClient graphClient,
        CancellationToken token)
    {
        // Get all users with selected properties
        var importEmployees = new List<ImportEmployee>();
        var usersResult =
            await graphClient.Users.GetAsync(requestConfiguration =>
            {
                // Only these fields are requested, and only enabled accounts, so disabled accounts
                // never reach the employee helper.
                requestConfiguration.QueryParameters.Select =
                [
                    "id", "mail", "givenName", "surname", "accountEnabled"
                ];
                requestConfiguration.QueryParameters.Filter = "accountEnabled eq true";
            }, token);

        var next = usersResult;
        // The loop follows each page's OdataNextLink until a page has no Value or no link. The
        // link already carries the select and filter, so the follow-up request passes no
        // configuration.
        while (next is { Value: not null })
        {
            foreach (var employee in next.Value)
            {
                // Accounts without a mail address are left out of the import.
                if (!string.IsNullOrWhiteSpace(employee.Mail))
                {
                    importEmployees.Add(new ImportEmployee(
                         employee.Mail,
                         employee.GivenName,
                         employee.Surname,
                         employee.Id,
                         true));
                }                
            }

            if (string.IsNullOrEmpty(next.OdataNextLink))
            {
                break;
            }

            next = await graphClient.Users.WithUrl(next.OdataNextLink).GetAsync(cancellationToken: token);
        }

        return importEmployees;
    }

    private async Task<List<ImportEmployeeGroup>> LoadGroupsFromMicrosoft365(GraphServiceClient graphClient,
        CancellationToken token)
    {
        // Get all groups with basic properties
        var groupsResult =
            await graphClient.Groups.GetAsync(requestConfiguration => requestConfiguration.QueryParameters.Select =
            [
                "id", "displayName", "description"
            ], token);

        // A missing response or Value yields an empty list, so ImportGroups still runs, with no
        // groups.
        if (groupsResult?.Value == null)
        {
            return [];
        }

        var importGroups = new List<ImportEmployeeGroup>();

        // For each group, get its members
        foreach (var azureGroup in groupsResult.Value)
        {
            // Groups without an id or display name are skipped; both go into ImportEmployeeGroup,
            // and the id is needed for the members request.
            if (string.IsNullOrWhiteSpace(azureGroup.Id) || string.IsNullOrWhiteSpace(azureGroup.DisplayName))
                continue;

            // Get group members
            var membersResult = await graphClient.Groups[azureGroup.Id].Members.GetAsync(requestConfiguration =>
            {
                // One members request is made per group; only id and mail are selected, since only
                // the mail of user members is kept.
                requestConfiguration.QueryParameters.Select = [
                    "id",
                    "mail",
                ];
            }, token);

            var memberEmails = new List<string>();
            if (membersResult?.Value != null)
            {
                foreach (var member in membersResult.Value)
                {
                    // Members can also be other directory objects, such as groups or devices. Only
                    // users with a mail address are kept, so nested groups are not expanded.
                    if (member is User user && !string.IsNullOrWhiteSpace(user.Mail))
                    {
                        memberEmails.Add(user.Mail);
                    }
                }
            }

            // A group is still added when no member qualified, with an empty member list.
            importGroups.Add(new ImportEmployeeGroup(azureGroup.DisplayName, azureGroup.Id, memberEmails));
        }

        return importGroups;
    }
}
