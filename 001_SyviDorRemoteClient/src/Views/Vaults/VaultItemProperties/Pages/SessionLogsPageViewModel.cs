/*
 * Shows a vault item's session history in a grid that pages on the server. The DevExpress
 * PagedAsyncSource raises FetchPage for each page and GetTotalSummaries for the total, which the
 * navigator needs in ArbitraryWithTotalPageCount mode. Both handlers return tasks that call the
 * session log API. Each log is wrapped in a SessionLogViewModel that converts its times to local,
 * computes a duration and resolves the employee from the list loaded once at initialization. API
 * failures are logged and become an empty page or a zero count instead of escaping to the grid.
 */
using DevExpress.Xpf.Data;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Shared.Extensions;
using System.Windows.Threading;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages
{
    public class SessionLogsPageViewModel : PropertiesPageViewModel
    {
        private readonly ISessionLogApiService _sessionLogApiService;
        private readonly IEmployeeApiService _employeeApiService;
        private readonly Microsoft.Extensions.Logging.ILogger<SessionLogsPageViewModel> _logger;

        /// <summary>
        /// Filled once by OnInitializeAsync and read by every row that FetchInternal builds, so
        /// rows rely on it being loaded first.
        /// </summary>
        private ICollection<Employee> _allEmployees;

        public SessionLogsPageViewModel(
            ISessionLogApiService sessionLogApiService,
            IEmployeeApiService employeeApiService,
            Microsoft.Extensions.Logging.ILogger<SessionLogsPageViewModel> logger)
        {
            _sessionLogApiService = sessionLogApiService;
            _employeeApiService = employeeApiService;
            _logger = logger;

            DisplayName = Texts.SessionLogsPageView_Title;
            Glyph = ResourcesHelper.GetImage(Resource.History);

            SessionLogsSource = new PagedAsyncSource
            {
                ElementType = typeof(SessionLogViewModel),
                PageNavigationMode = PageNavigationMode.ArbitraryWithTotalPageCount
            };
            SessionLogsSource.FetchPage += FetchSessionLogs;
            SessionLogsSource.GetTotalSummaries += GetTotalSummaries;
        }

        public PagedAsyncSource SessionLogsSource { get; }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            _allEmployees = await _employeeApiService.GetEmployees();
        }

        /// <summary>
        /// The handlers only assign the task to args.Result. The grid awaits it, so nothing is
        /// awaited here.
        /// </summary>
        private void FetchSessionLogs(object sender, FetchPageAsyncEventArgs args) => args.Result = FetchInternal(args);
        private void GetTotalSummaries(object sender, GetSummariesAsyncEventArgs args) => args.Result = GetTotalCountInternal();

        private async Task<FetchRowsResult> FetchInternal(FetchPageAsyncEventArgs args)
        {
            try
            {
                // Skip becomes a one-based page of 20 rows, e.g. Skip 40 gives 40 / 20 + 1 = 3.
                // Integer division means Skip 45 also gives page 3.
                var takeCount = 20;
                var desiredPage = args.Skip / takeCount + 1;
                // The count in the returned tuple is discarded here, because GetTotalCountInternal
                // supplies the total.
                var (logs, _) = await _sessionLogApiService.GetSessionLogs(
                    vaultItemId: ParentVaultItemPropertiesViewModel.VaultItem.Id!,
                    employeeId: null,
                    page: desiredPage,
                    pageSize: takeCount);

                var viewModels = logs.Select(log => new SessionLogViewModel(log, _allEmployees)).Cast<object>().ToArray();
                return new FetchRowsResult(viewModels, true);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to load session logs for vault item {VaultItemId}, skip {Skip}", ParentVaultItemPropertiesViewModel.VaultItem.Id, args.Skip);
                // On failure the grid receives an empty row set with the flag false instead of an
                // exception.
                return new FetchRowsResult(Array.Empty<object>(), false);
            }
        }

        private async Task<object[]> GetTotalCountInternal()
        {
            try
            {
                var vaultItemId = ParentVaultItemPropertiesViewModel.VaultItem.Id ?? throw new ApiClientException();
                // Asks for page 1 with a take count of 0 and keeps only the tuple's second item,
                // returned as the single summary value. A null item Id throws ApiClientException,
                // which the catch logs before reporting 0.
                var response = await _sessionLogApiService.GetSessionLogs(vaultItemId, null, 1, 0);
                return [response.Item2];
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get total count of session logs for vault item {VaultItemId}", ParentVaultItemPropertiesViewModel.VaultItem.Id);
                return [0];
            }
        }
    }

    /// <summary>
    /// Grid row whose values are all computed once, when the row is constructed from the log.
    /// </summary>
    public class SessionLogViewModel(SessionLog log, ICollection<Employee> allEmployees) : Common.ViewModelBase
    {
        public DateTimeOffset? StartedAt { get; } = log.StartedAt.HasValue ? TimeZoneInfo.ConvertTime(log.StartedAt.Value, TimeZoneInfo.Local) : null;

        public DateTimeOffset? EndedAt { get; } = log.EndedAt.HasValue ? TimeZoneInfo.ConvertTime(log.EndedAt.Value, TimeZoneInfo.Local) : null;

        /// <summary>
        /// Computed from the raw timestamps, so the local conversion does not affect it, and null
        /// unless both ends are known. For example, a start at 09:00 and an end at 10:30 give a
        /// 1:30 span to FormatDuration.
        /// </summary>
        public string? Duration { get; } = (log.EndedAt.HasValue && log.StartedAt.HasValue) ? (log.EndedAt.Value - log.StartedAt.Value).FormatDuration() : null;

        public string? Comment { get; } = log.Comment;

        public string Employee { get; } = FormatEmployee(log, allEmployees);

        private static string FormatEmployee(SessionLog log, ICollection<Employee> allEmployees)
        {
            var employee = allEmployees.FirstOrDefault(f => f.Id == log.EmployeeId);
            // An employee missing from the list is shown by raw EmployeeId. A found one is shown
            // as first and last name with the email in parentheses.
            return employee == null
                ? log.EmployeeId
                : $"{employee.FirstName} {employee.LastName} ({employee.Email})";
        }
    }
}
