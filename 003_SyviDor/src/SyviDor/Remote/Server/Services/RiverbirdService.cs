using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Shared.Helpers;
namespace SyviDor.Remote.Server.Services;

public interface IRiverbirdService
{
    async Task TestConnection(string url, string username, string password)
    {
        var authToken = await Login(url, username, password);
        await Logout(url, authToken);
    }

    async Task<IReadOnlyCollection<RiverbirdDeviceRemoteInformation>> LoginAndGetDeviceRemoteInformation(string url, string username, string password)
    {
        var authToken = await Login(url, username, password);
        try
        {
            return await GetDeviceRemoteInformation(url, authToken);
        }
        finally
        {
            await Logout(url, authToken);
        }
    }

    Task<string> Login(string url, string username, string password);
    Task<IReadOnlyCollection<RiverbirdDeviceRemoteInformation>> GetDeviceRemoteInformation(string url, string authToken);
    Task Logout(string url, string authToken);
}

public class RiverbirdService(
    IHttpClientFactory httpClientFactory,
    IOptions<ApplicationOptions> applicationOptions)
    : IRiverbirdService
{
    private readonly JsonSerializerOptions _jsonOptions = new(JsonSerializerDefaults.General);

    private readonly System.Net.Http.Headers.MediaTypeHeaderValue _mediaTypeHeaderValue = new("application/json", "utf-8");

    public async Task<string> Login(string url, string username, string password)
    {
        async Task<string> Login(string applicationGuid)
        {
            var json = await SendRequest(url, "Login",
                new
                {
                    username,
                    password,
                    applicationGuid,
                    clientID = 0,
                    applicationVersion = applicationOptions.Value.ApplicationVersion,
                    machineName = Environment.MachineName
                });

            var token = json["Result"]?.AsArray()[0]?.GetValue<string>();
            return token ?? throw new InvalidOperationException("Token not found in response");
        }

        try
        {
            return await Login(s_easyConnectApplicationGuid);
        }
        catch
        {
            return await Login(s_developerApplicationGuid);
        }
    }

    public async Task<IReadOnlyCollection<RiverbirdDeviceRemoteInformation>> GetDeviceRemoteInformation(string url, string authToken)
    {
        var json = await SendRequest(url, "GetDeviceRemoteInformationByFilter",
            new
            {
                authToken,
                filter = new { }
            });

        var result = new List<RiverbirdDeviceRemoteInformation>();
        foreach (var node in json["Result"]?.AsArray() ?? [])
        {
            if (node is not JsonObject obj)
            {
                continue;
            }
            result.Add(new RiverbirdDeviceRemoteInformation(
                I3D: obj["I3D"]?.GetValue<int>() ?? 0,
                CustomerID: obj["CustomerID"]?.GetValue<int>() ?? 0,
                CustomerName: obj["CustomerName"]?.GetValue<string>(),
                CustomerSiteID: obj["CustomerSiteID"]?.GetValue<int>(),
                CustomerSiteName: obj["CustomerSiteName"]?.GetValue<string>(),
                DeviceClass: obj["DeviceClass"]?.GetValue<string>(),
                DeviceGUID:
                    Guid.TryParse(obj["DeviceGUID"]?.GetValue<string>(), out var deviceGuid)
                        ? deviceGuid
                        : null,
                DeviceName: obj["DeviceName"]?.GetValue<string>(),
                IPAddresses: obj["IPAddresses"]?.GetValue<string>(),
                LongComment: obj["LongComment"]?.GetValue<string>(),
                PublicIPAddress: obj["PublicIPAddress"]?.GetValue<string>(),
                ShortComment: obj["ShortComment"]?.GetValue<string>(),
                SupremoClientID: obj["SupremoClientID"]?.GetValue<string>(),
                SupremoClientPassword: obj["SupremoClientPassword"]?.GetValue<string>(),
                TeamviewerClientID: obj["TeamviewerClientID"]?.GetValue<string>())
            );
        }

        return result;
    }

    public async Task Logout(string url, string authToken)
    {
        await SendRequest(url, "Logout", new { authToken });
    }

    private string FormatUrl(string url, string path)
    {
        return $"{url.TrimEnd('/')}/REST/{path}";
    }

    private async Task<JsonNode> SendRequest(string url, string method, object content)
    {
        using var client = httpClientFactory.CreateClient();
        var requestContent = JsonContent.Create(content, _mediaTypeHeaderValue, _jsonOptions);
        await requestContent.LoadIntoBufferAsync();

        var request = new HttpRequestMessage(HttpMethod.Post, FormatUrl(url, method))
        {
            Content = requestContent
        };

        var response = await client.SendAsync(request);
        if (response.StatusCode is not System.Net.HttpStatusCode.OK)
        {
            throw new InvalidDataException($"Der Riverbird Web-Service hat einen Fehler zurückgegeben.\r\nHTTP Status-Code: {response.StatusCode} ({(int)response.StatusCode})");
        }

        JsonNode? json;
        try
        {
            var bodyStream = await response.Content.ReadAsStreamAsync();
            json = await JsonNode.ParseAsync(bodyStream, new JsonNodeOptions()
            {
                PropertyNameCaseInsensitive = true
            });

            if (json is null)
            {
                throw new InvalidDataException("Der Riverbird Web-Service hat einen ungültigen JSON-Response zurückgegeben.");
            }
        }
        catch (Exception ex)
        {
            throw new InvalidDataException("Der Riverbird Web-Service hat einen ungültigen JSON-Response zurückgegeben.", ex);
        }

        if (json["Status"]?.GetValue<int>() != 0)
        {
            var message = json["Message"]?.GetValue<string>();
            throw new InvalidDataException(("Der Riverbird Web-Service hat einen Fehler zurückgegeben.\r\n" + message).TrimEnd());
        }

        return json;
    }

    static readonly string s_easyConnectApplicationGuid = SecretEncrypter.Decrypt("APEmLWgjNzKePWZ+MMvNGXMJbxeQ/lH/ealQ4Hwdz/VkAlzuPM/unRXpKWlha6paIhu6LaeOfjTS6xm3cS1qTOEch+OJ4HFDOM+Cf2M85UFbje0VvBxgZN01C44JOGqugYIh5/Dfl3qB8nc5SSV64CQYhOUoEGCdSJjLO0MBmnN=");
    static readonly string s_developerApplicationGuid = SecretEncrypter.Decrypt("APEmLWgjWyWuFUA+OTeGIFYWeuaW/mE/cyjL5Kqbt/GkMgwqBT/iaIDkLMxuz7fpXeLnN1qidaOg33ToqpUCh4YeoVLDBbC/aeoFPEofEwQ7+29VaeUb0aDTlLgrE4clI6FzvVqTKFNBZHRaC0FDBb5vjM/2FLAHXyP0BDD8Dbu=");
}
