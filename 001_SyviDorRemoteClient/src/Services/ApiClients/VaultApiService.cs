/*
 * Wraps the vault endpoints of the generated API client, sending each request through the injected
 * IApiClient. Create, read, hierarchy, list and update all turn a null result into an
 * ApiClientException. Reading one vault also returns a write flag taken from that response's
 * headers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class VaultApiService: IVaultApiService {
    private IApiClient _client;

    public VaultApiService(IApiClient client) {
            _client = client;
        }

    /// <summary>
    /// Unwraps Value from the creation wrapper, and throws when either the wrapper or its Value is
    /// null.
    /// </summary>
    public async Task<Vault> CreateNewVault(CreateVault data) {
        var r = (await _client
            .Execute<VaultCreationResponse>(f => f.Vaults.PostAsync(data)))?.Value;

        if (r == null) {
            throw new ApiClientException();
        }

        return r;
    }

    /// <summary>
    /// Returns the Execute task directly and checks no result; the call has no response body to
    /// read.
    /// </summary>
    public Task DeleteVault(string vaultId) {
        return _client.Execute(f => f.Vaults[vaultId].DeleteAsync());
    }
    public async Task<(Vault, bool)> GetVault(string vaultId) {

        // Attached only to this request, so after the await it holds that response's headers.
        var inspector = new Microsoft.Kiota.Http.HttpClientLibrary.Middleware.Options.HeadersInspectionHandlerOption {
            InspectResponseHeaders = true
        };

        var r = await _client
            .Execute<Vault>(f => 
                f.Vaults[vaultId]
                .GetAsync(d => 
                    d.Options.Add(inspector)
                    ))?? throw new ApiClientException();

        // Read after the awaited call, once the handler has captured the headers.
        var canWrite = inspector.ResponseHeaders.GetCanWriteHeader();

        return (r, canWrite);
    }

    public async Task<VaultHierarchy> GetVaultHierarchy(string vaultId) {

        var r = await _client.Execute<VaultHierarchy>(
            f => f.Vaults[vaultId].Hierarchy.GetAsync());

        if (r == null) {
            throw new ApiClientException();
        }
        return r;
    }

    /// <summary>
    /// Unlike the session log list, a null list throws here instead of becoming empty.
    /// </summary>
    public async Task<List<Vault>> GetVaultsAsync() {
        var r = await _client.Execute<List<Vault>>(
            f => f.Vaults.GetAsync());

        if (r == null) {
            throw new ApiClientException();
        }
        return r;
    }

    public async Task<Vault> UpdateVault(string vaultId, UpdateVault data) {
        // Each update value left null is filled in place with HasValue false, so the body always
        // carries all three; this changes the caller's object.
        data.NewName ??= new StringUpdateValue { HasValue = false };
        data.NewDescription ??= new StringUpdateValue { HasValue = false };
        data.NewAccessControlEntries ??= new AccessControlEntryListUpdateValue { HasValue = false };

        var r = await _client.Execute<Vault>(
            f => f.Vaults[vaultId].PostAsync(data));

        if (r == null) {
            throw new ApiClientException();
        }
        return r;
    }
}
