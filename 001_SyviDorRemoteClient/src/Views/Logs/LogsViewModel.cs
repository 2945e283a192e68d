/*
 * Shows the client's own log files (NLog file targets) and the server's (GET /api/logs), and
 * exports both into one zip file.
 */
using System.IO;
using System.IO.Compression;
using Microsoft.Extensions.Logging;
using NLog.Targets;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.Logs;

public class LogsViewModel : Screen
{
    private readonly IServerLogsApiService _serverLogsApiService;
    private readonly IDialogService _dialogService;
    private readonly ILogger<LogsViewModel> _logger;

    public LogsViewModel(IServerLogsApiService serverLogsApiService, IDialogService dialogService, CommandFactory commandFactory, ILogger<LogsViewModel> logger)
    {
        _serverLogsApiService = serverLogsApiService;
        _dialogService = dialogService;
        _logger = logger;
        DisplayName = Texts.LogsView_Title;
        ExportLogsCommand = commandFactory.Create(ExportLogs, () => ClientLogs.Count + ServerLogs.Count > 0).HandleExceptions();
    }

    public SyviDorObservableCollection<LogFile> ClientLogs { get; } = [];

    public SyviDorObservableCollection<LogFile> ServerLogs { get; } = [];

    public LogFile? SelectedLog
    {
        get => GetValue<LogFile?>();
        set => SetValue(value);
    }

    public Command ExportLogsCommand { get; }

    protected override async Task OnInitializeAsync()
    {
        ClientLogs.ReplaceAllWith(await Task.Run(ReadClientLogs));
        try
        {
            ServerLogs.ReplaceAllWith((await _serverLogsApiService.GetFiles() ?? []).Select(f => new LogFile(f.FileName ?? string.Empty, f.Text ?? string.Empty)));
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Could not load the server logs");
        }
        SelectedLog = ClientLogs.Concat(ServerLogs).FirstOrDefault();
    }

    private static List<LogFile> ReadClientLogs() =>
        (NLog.LogManager.Configuration?.AllTargets.OfType<FileTarget>() ?? [])
        .Select(t => t.FileName.Render(NLog.LogEventInfo.CreateNullEvent()))
        .Where(File.Exists)
        .Distinct()
        .Select(path =>
        {
            using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
            return new LogFile(Path.GetFileName(path), reader.ReadToEnd());
        })
        .ToList();

    private async Task ExportLogs()
    {
        var path = await _dialogService.ShowSaveFileDialog(Texts.LogsView_FilePath_Title, Texts.LogsView_FilePath_Filter, Texts.LogsView_FilePath_DefaultFileName, ".zip");
        if (path is null)
            return;
        using var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create);
        foreach (var (folder, logs) in new[] { ("client", ClientLogs), ("server", ServerLogs) })
        foreach (var log in logs)
        {
            await using var writer = new StreamWriter(zip.CreateEntry($"{folder}/{log.FileName}").Open());
            await writer.WriteAsync(log.Text);
        }
    }

    public record LogFile(string FileName, string Text);
}
