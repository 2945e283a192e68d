/*
 * Starting (and restarting) the SSH session: connect, check the host's fingerprint against the
 * stored (or this panel's trusted) one, log in with private key and/or password, bind the terminal,
 * then optionally switch to root and open the SFTP browser over the same session.
 */
using Microsoft.Extensions.Logging;
using Rebex.Net;
using Rebex.TerminalEmulation;
using SyviDor.Remote.Client.Resources.Localization;
using Rebex.Security.Certificates;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class SshConnectionPanelViewModel
{
    private async Task StartConnection()
    {
        _ssh?.Dispose();
        _ssh = null;
        await UpdateStatus(PanelStatusType.Connecting);
        try
        {
            _credentials = await GetSshCredentials();
            if (string.IsNullOrWhiteSpace(_credentials.Username))
                throw new ErrorMessageException(Texts.SshConnectionPanelView_Error_NoCredentials);

            var ssh = new Ssh();
            await ssh.ConnectAsync(_args.VaultItem?.Host ?? _args.Host!, _args.Port ?? _args.VaultItem?.Port ?? SshHelper.Defaults.Port);
            try
            {
                await CheckFingerprint(ssh.Fingerprint);
            }
            catch
            {
                ssh.Dispose();
                throw;
            }

            if (_credentials.PrivateKey is { Length: > 0 } key)
                await ssh.LoginAsync(_credentials.Username, new SshPrivateKey(key, _credentials.Password));
            else
                await ssh.LoginAsync(_credentials.Username, _credentials.Password ?? string.Empty);
            _ssh = ssh;

            var fontSize = _userExperienceService.Options.LastSshFontSize ?? SshHelper.DefaultFontSize;
            View.TerminalControl.TerminalFont = new TerminalFont(View.TerminalControl.Font.FontFamily, fontSize);
            View.TerminalControl.Bind(ssh);
            View.TerminalControl.Focus();
            await UpdateStatus(PanelStatusType.Connected);

            await AutoSwitchToRoot();
            if (_args.VaultItem?.ActivateFileBrowser ?? SshHelper.Defaults.ActivateFileBrowser)
                await FileBrowserViewModel.ConnectSftpWithSshAsync(ssh);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "SSH connection to {Host} failed", _args.VaultItem?.Host ?? _args.Host);
            await UpdateStatus(PanelStatusType.Error, e is ErrorMessageException ? e.Message : Texts.SshConnectionPanelView_ConnectionFailed);
        }
    }

    /// <summary>
    /// Passes when the fingerprint is the stored or already trusted one, or the user accepts it.
    /// </summary>
    private async Task CheckFingerprint(SshFingerprint fingerprint)
    {
        var presented = fingerprint.ToString(SignatureHashAlgorithm.SHA256, true);
        var expected = _trustedFingerprint ?? _args.VaultItem?.Fingerprint;
        if (expected is not null && CompareFingerprint(expected, fingerprint))
            return;
        if (!(expected is null ? await ConfirmUnknownFingerprint(presented) : await ConfirmWrongFingerprint(expected, presented)))
            throw new ErrorMessageException(expected is null ? Texts.SshConnectionPanelView_Error_UnknownFingerprint : Texts.SshConnectionPanelView_Error_WrongFingerprint);
        _trustedFingerprint = presented;
    }
}
