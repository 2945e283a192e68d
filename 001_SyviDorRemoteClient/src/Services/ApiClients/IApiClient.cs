/*
 * Central gateway to the server API. It holds the base URL, connection status and current user,
 * and runs callers' requests through Execute, handing them the generated request builder. The
 * login check and the email-and-password check each return a status and a user in the exact shape
 * UpdateCredentials takes.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Options;
using System.Security.Cryptography;
using Microsoft.Extensions.Options;
using Microsoft.Kiota.Abstractions.Authentication;
using Microsoft.Kiota.Http.HttpClientLibrary;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IApiClient
{
    /// <summary>
    /// Default page size of 20, which paged calls such as GetSessionLogs use when the caller gives
    /// none.
    /// </summary>
    public const int DefaultPageSize = 20;

    public ConnectionStatus ConnectionStatus { get; }

    Task Execute(Func<ApiRequestBuilder, Task> action);

    Task<T> Execute<T>(Func<ApiRequestBuilder, Task<T>> action);

    Task<(ConnectionStatus connectionStatus, CurrentUser? currentUser)> CheckConnectionWithExternalLogin(string baseUrl);

    Task<(ConnectionStatus connectionStatus, CurrentUser? currentUser)> CheckConnectionAndCredentials(string baseUrl, string email, string password);

    string? BaseUrl { get; }

    CurrentUser? CurrentUser { get; }

    Task UpdateCredentials(string baseUrl, ConnectionStatus connectionStatus, CurrentUser? currentUser);

    Task StartAutoReconnectLoop();

    Task<AboutInfo?> GetAboutInfo();

    Task<AboutInfo?> TryGetAboutInfo(string baseUrl);
}
