/*
 * Loads a session log's existing comment when the dialog initializes, and writes the edited
 * comment back on Save. Save always sends the comment field in normalized form, then closes the
 * dialog.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class SessionCommentViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly ISessionLogApiService _sessionLogApiService;
    private readonly Args _args;

    public SessionCommentViewModel(
        CommandFactory commandFactory,
        ISessionLogApiService sessionLogApiService,
        Args args)
    {
        _commandFactory = commandFactory;
        _sessionLogApiService = sessionLogApiService;
        _args = args;

        DisplayName = Texts.SessionCommentView_Title;
        SaveCommand = commandFactory.Create(Save);
    }

    public string? Comment
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public Command SaveCommand { get; }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // Runs after base initialization, so Comment starts with the stored value.
        var sessionLog = await _sessionLogApiService.GetSessionLog(_args.SessionLogId);
        Comment = sessionLog.Comment;
    }


    private async Task Save()
    {
        // Blank or whitespace-only text is sent as null, which clears the comment. Otherwise the
        // text is trimmed, so "  ok " is saved as "ok".
        var update = new UpdateSessionLog
        {
            NewComment = new()
            {
                HasValue = true,
                Value = string.IsNullOrWhiteSpace(Comment) ? null : Comment.Trim(),
            },
        };

        await _sessionLogApiService.UpdateSessionLog(_args.SessionLogId, update);
        // Closes only after the update succeeds; if the update throws, the dialog stays open.
        await TryCloseMe();
    }

    public record Args(string SessionLogId);
}
