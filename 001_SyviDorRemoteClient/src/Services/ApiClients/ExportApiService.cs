/*
 * Manages scheduled exports to the ticketing system through the shared API client: listing,
 * creating, updating, deleting, running one at once and testing a connection. Every method that
 * returns an Export passes it through Cleanup, so callers see the latest result time in the
 * machine's local zone. A null response becomes ApiClientException.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class ExportApiService : IExportApiService
{
	private readonly IApiClient _client;

	public ExportApiService(IApiClient client)
	{
		_client = client;
	}

	public async Task<List<Export>> GetExports()
	{
		// A null list throws rather than giving an empty one. Each element is cast to Export
		// before cleanup.
		return (await _client.Execute(f => f.Exports.GetAsync()) ?? throw new ApiClientException()).Cast<Export>().Select(Cleanup).ToList();
	}

	public async Task<Export> CreateExport(CreateExport data)
	{
		var response = await _client.Execute(f => f.Exports.PostAsync(data));
		var value = response?.Value;
		if (value == null) throw new ApiClientException();
		return Cleanup(value);
	}

	public async Task<Export> UpdateExport(string exportId, UpdateExport data)
	{
		// Unset update fields get default-constructed wrappers. Unlike group updates, HasValue is
		// not set here.
		if (data.NewName == null) data.NewName = new StringUpdateValue();
		if (data.NewPaused == null) data.NewPaused = new BooleanNullableUpdateValue();
		if (data.NewTanssUrl == null) data.NewTanssUrl = new StringUpdateValue();
		if (data.NewApiToken == null) data.NewApiToken = new StringUpdateValue();

		return Cleanup(await _client.Execute(f => f.Exports[exportId].PostAsync(data)) ?? throw new ApiClientException());
	}

	public async Task DeleteExport(string exportId, DeleteExport data)
	{
		await _client.Execute(f => f.Exports[exportId].DeleteAsync(data));
	}

	public async Task<Export> ExecuteNow(string exportId)
	{
		// Sends an empty ExecuteExportNow body and returns the export as the server reports it
		// afterwards.
		return Cleanup(await _client.Execute(f => f.Exports[exportId].Actions.ExecuteNow.PostAsync(new ExecuteExportNow())) ?? throw new ApiClientException());
	}

	public async Task TestTanssConnection(TestTanssConnection data)
	{
		await _client.Execute(f => f.Exports.Actions.TestTanssConnection.PostAsync(data));
	}

	private static Export Cleanup(Export f)
	{
		// Runs only when both LatestResult and its At are present. For example, 12:00 UTC becomes
		// 13:00 on a UTC+1 machine. The Export is changed in place and also returned.
		if (f.LatestResult?.At is { } dt) f.LatestResult.At = TimeZoneInfo.ConvertTime(dt, TimeZoneInfo.Local);

		return f;
	}
}
