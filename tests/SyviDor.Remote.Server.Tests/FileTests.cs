using System.Net;
using System.Net.Http.Headers;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class FileTests(ServerFixture server)
{
    internal static readonly byte[] Png = [0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3];

    internal static async Task<(HttpStatusCode Status, string? Id)> Upload(HttpClient client, string type, byte[] data, string mimeType = "image/png")
    {
        var file = new ByteArrayContent(data);
        file.Headers.ContentType = new MediaTypeHeaderValue(mimeType);
        var response = await client.PostAsync($"/api/files/{type}", new MultipartFormDataContent { { file, "file", "icon.png" } });
        var body = await response.Content.ReadAsStringAsync();
        return (response.StatusCode, response.IsSuccessStatusCode ? System.Text.Json.JsonDocument.Parse(body).RootElement.GetProperty("value").GetProperty("id").GetString() : null);
    }

    [Theory]
    [InlineData("AdditionalAppIcon")]
    [InlineData("VaultItemIcon")]
    public async Task Upload_and_download_an_icon(string type)
    {
        var client = await server.LoginAsync();
        var (status, id) = await Upload(client, type, Png);
        Assert.Equal(HttpStatusCode.Created, status);

        var download = await client.GetAsync($"/api/files/{type}/{id}");
        Assert.Equal("image/png", download.Content.Headers.ContentType?.MediaType);
        Assert.Equal(Png, await download.Content.ReadAsByteArrayAsync());
    }

    [Theory]
    [InlineData("NoSuchType", 8, "image/png", HttpStatusCode.BadRequest)]
    [InlineData("VaultItemIcon", 0, "image/png", HttpStatusCode.BadRequest)]
    [InlineData("VaultItemIcon", 10241, "image/png", HttpStatusCode.BadRequest)]
    [InlineData("VaultItemIcon", 8, "text/plain", HttpStatusCode.BadRequest)]
    [InlineData("VaultFolderIcon", 8, "application/octet-stream", HttpStatusCode.Created)]
    public async Task Upload_checks_type_size_and_mime_type(string type, int size, string mimeType, HttpStatusCode expected) =>
        Assert.Equal(expected, (await Upload(await server.LoginAsync(), type, new byte[size], mimeType)).Status);

    [Fact]
    public async Task Additional_app_icons_need_the_additional_app_right()
    {
        var client = await server.LoginAsync();
        await EmployeeTests.SetOwnRight(client, "additionalAppManagement", false);
        try
        {
            Assert.Equal(HttpStatusCode.Forbidden, (await Upload(client, "AdditionalAppIcon", Png)).Status);
        }
        finally
        {
            await EmployeeTests.SetOwnRight(client, "additionalAppManagement", true);
        }
    }

    [Fact]
    public async Task Download_only_through_the_type_it_was_uploaded_as()
    {
        var client = await server.LoginAsync();
        var (_, id) = await Upload(client, "VaultItemIcon", Png);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/api/files/VaultFolderIcon/{id}")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync($"/api/files/NoSuchType/{id}")).StatusCode);
    }
}
