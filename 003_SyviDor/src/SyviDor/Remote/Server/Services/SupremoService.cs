using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Helpers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace SyviDor.Remote.Server.Services
{
	public class SupremoService : ISupremoService
	{
		private static readonly Lazy<string> s_apiKey = new(() => SecretEncrypter.Decrypt(Properties.Resources.SupremoApiKey));
		private IHttpClientFactory httpClientFactory;
		public SupremoService(IHttpClientFactory httpClientFactory)
		{
			this.httpClientFactory = httpClientFactory;
		}
		public async Task<string> ResolveSupremoOtp(string? password)
		{
			if (password == null)
			{
				return null;
			}

			var uri = "https://api.services.nanosystems.com/supremo/";
			var hash = BCrypt.Net.BCrypt.HashPassword(password, workFactor: 10, enhancedEntropy: false);
			using (var client = httpClientFactory.CreateClient())
			{
				client.BaseAddress = new Uri(uri);
				client.DefaultRequestHeaders.TryAddWithoutValidation("x-api-key", s_apiKey.Value);

				var response = await client.PostAsJsonAsync("addPassphrase", new { passphrase = hash });
				response.EnsureSuccessStatusCode();

				var json = await ParseJson(response);
				var otp = json["otp"]?.GetValue<string>() ?? throw new InvalidDataException("SupremoOtp not found in response.");
				return otp;
			}
		}

		private async Task<JsonNode> ParseJson(HttpResponseMessage response)
		{
			JsonNode json;
			try
			{
				var stream = await response.Content.ReadAsStreamAsync();
				json = await JsonNode.ParseAsync(stream, new JsonNodeOptions() { PropertyNameCaseInsensitive = true })
					?? throw new InvalidDataException(Texts.Setup_Error_InvalidJsonResponse);
			}
			catch (Exception ex)
			{
				throw new InvalidDataException(Texts.Setup_Error_InvalidJsonResponse, ex);
			}
			return json;
		}
	}
}
