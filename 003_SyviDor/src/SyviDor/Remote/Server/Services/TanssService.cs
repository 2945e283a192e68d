using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace SyviDor.Remote.Server.Services
{
	public class TanssService : ITanssService
	{
		private IHttpClientFactory httpClientFactory;
		private readonly JsonSerializerOptions _jsonOptions;
		private readonly MediaTypeHeaderValue _mediaTypeHeaderValue;

		public TanssService(IHttpClientFactory httpClientFactory)
		{
			this.httpClientFactory = httpClientFactory;
			this._jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new DateTimeOffsetUnixTimestampConverter() } }; // WebDefaults -> PropertyNameCaseInsensitive = true, PropertyNamingPolicy = JsonNamingPolicy.CamelCase
			this._mediaTypeHeaderValue = new MediaTypeHeaderValue("application/json", "utf-8");
		}

		public async Task<RemoteSupport> CreateRemoteSupport(string url, string apiToken, CreateRemoteSupport data)
		{
			var json = await SendJsonRequest("POST", url, "/api/remoteSupports/v1", apiToken, data, System.Net.HttpStatusCode.Created);
			return JsonSerializer.Deserialize<RemoteSupport>(json, _jsonOptions) ?? throw new InvalidDataException("Die TANSS-API hat einen ungültigen JSON-Response zurückgegeben.");
		}

		public async Task<List<RemoteSupport>> GetRemoteSupports(string url, string apiToken)
		{
			var json = await SendJsonRequest("PUT", url, "/api/remoteSupports/v1", apiToken, new { }, System.Net.HttpStatusCode.OK);
			return JsonSerializer.Deserialize<List<RemoteSupport>>(json, _jsonOptions) ?? throw new InvalidDataException("Die TANSS-API hat einen ungültigen JSON-Response zurückgegeben.");
		}

		public async Task DeleteRemoteSupport(string url, string apiToken, int remoteSupportId)
		{
			await SendRequest("DELETE", url, $"/api/remoteSupports/v1/{remoteSupportId}", apiToken, null, System.Net.HttpStatusCode.NoContent);
		}

		public async Task TestConnection(string url, string apiToken)
		{
			await GetRemoteSupports(url, apiToken);
		}

		private async Task<JsonNode> SendJsonRequest(string method, string url, string endpoint, string apiToken, object? content, System.Net.HttpStatusCode expectedStatusCode)
		{
			var response = await SendRequest(method, url, endpoint, apiToken, content, expectedStatusCode);

			JsonNode json;
			try
			{
				var stream = await response.Content.ReadAsStreamAsync();
				json = await JsonNode.ParseAsync(stream, new JsonNodeOptions() { PropertyNameCaseInsensitive = true }) ?? throw new InvalidDataException("Die TANSS-API hat einen ungültigen JSON-Response zurückgegeben.");
			}
			catch (Exception ex)
			{
				throw new InvalidDataException("Die TANSS-API hat einen ungültigen JSON-Response zurückgegeben.", ex);
			}

			var error = json["error"]?["localizedText"]?.GetValue<string>();
			if (!string.IsNullOrWhiteSpace(error))
			{
				throw new InvalidDataException($"Die TANSS-API hat einen Fehler zurückgegeben.\r\n{error}".TrimEnd());
			}

			return json["content"] ?? throw new InvalidDataException("Die TANSS-API hat einen ungültigen JSON-Response zurückgegeben.");
		}
		private async Task<HttpResponseMessage> SendRequest(string method, string url, string endpoint, string apiToken, object? content, System.Net.HttpStatusCode expectedStatusCode)
		{
			using (var client = httpClientFactory.CreateClient())
			{
				var fullUrl = FormatUrl(url, endpoint);
				var request = new HttpRequestMessage(new HttpMethod(method), fullUrl);
				request.Headers.Add("apiToken", FormatApiToken(apiToken));
				if (content != null)
				{
					request.Content = JsonContent.Create(content, this._mediaTypeHeaderValue, this._jsonOptions);
				}

				var response = await client.SendAsync(request);
				if (response.StatusCode != expectedStatusCode)
				{
					throw new InvalidDataException($"Die TANSS-API hat einen Fehler zurückgegeben.\r\nHTTP Status-Code: {response.StatusCode} ({(int)response.StatusCode})");
				}

				return response;
			}
		}

		private string FormatUrl(string tanssUrl, string endpoint)
		{
			var baseUrl = Regex.Replace(tanssUrl, "(/backend(/)?)$|(/)$", String.Empty, RegexOptions.IgnoreCase);
			endpoint = endpoint.TrimStart('/');
			return baseUrl + "/backend/" + endpoint;
		}

		private string FormatApiToken(string apiToken)
		{
			if (string.IsNullOrWhiteSpace(apiToken))
			{
				return string.Empty;
			}
			if (apiToken.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
			{
				return apiToken;
			}

			return "Bearer " + apiToken;
		}

		private class DateTimeOffsetUnixTimestampConverter : JsonConverter<DateTimeOffset>
		{
			public override DateTimeOffset Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
			{
				if (reader.TokenType == JsonTokenType.Number && reader.TryGetInt64(out long unixTimestamp))
				{
					return DateTimeOffset.FromUnixTimeSeconds(unixTimestamp);
				}

				throw new JsonException("Invalid Unix timestamp format.");
			}

			public override void Write(Utf8JsonWriter writer, DateTimeOffset value, JsonSerializerOptions options)
			{
				writer.WriteNumberValue(value.ToUnixTimeSeconds());
			}
		}
	}
}
