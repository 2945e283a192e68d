/*
 * Extension helpers for an RdpControl and its underlying RDP client. A keyboard-hook change
 * returns an IDisposable that restores the previous mode. Connecting becomes a task that completes
 * on the first connect or disconnect event. The extended-setting and gateway setters log their
 * errors instead of throwing. Secrets are protected with Windows DPAPI in the current user scope,
 * so only the same user account can unprotect them, and OnRdpClientConfigured lets callers defer
 * setters until the client exists.
 */
using System.Security.Cryptography;
using System.Text;
using AxMSTSCLib;
using DevExpress.Mvvm;
using Microsoft.Extensions.Logging;
using MSTSCLib;
using SyviDor.Remote.Shared.Helpers;
using RoyalApps.Community.Rdp.WinForms.Controls;

namespace SyviDor.Remote.Client.Common;

public static class RdpControlExtensions
{
    public static IDisposable EnableKeyboardHookMode(this RdpControl self) =>
        self.SetKeyboardHookMode(true);

    public static IDisposable DisableKeyboardHookMode(this RdpControl self) =>
        self.SetKeyboardHookMode(false);

    /// <summary>
    /// Saves the prior mode and returns an undo handle for a using block; with no client yet, the
    /// handle does nothing.
    /// </summary>
    public static IDisposable SetKeyboardHookMode(this RdpControl self, bool keyboardHookMode)
    {
        if (self.RdpClient is null)
        {
            return new DisposableAction(() => { });
        }

        var rdpClient = self.RdpClient;
        var oldKeyboardHookMode = rdpClient.KeyboardHookMode;
        rdpClient.KeyboardHookMode = keyboardHookMode ? 1 : 0;
        // The lambda restores the mode on the client instance present now, not on whichever
        // client self.RdpClient holds when it is disposed.
        return new DisposableAction(() => { rdpClient.KeyboardHookMode = oldKeyboardHookMode; });
    }

    /// <summary>
    /// Reads ExtendedDisconnectReason by reflection on the runtime client type; with no client the
    /// result is null.
    /// </summary>
    public static ExtendedDisconnectReasonCode? GetExtendedDisconnectCode(this RdpControl self) =>
        (ExtendedDisconnectReasonCode?)self.RdpClient?.GetType()
            .GetProperty("ExtendedDisconnectReason").GetValue(self.RdpClient);

    public static async Task<bool> TryConnectAsync(this RdpControl self)
    {
        if (self.IsDisposed)
        {
            return false;
        }

        // Whichever event fires first decides the result, and TrySetResult makes later events
        // no-ops. The handlers are attached before Connect so that an event raised during Connect
        // is not missed.
        var taskCompletionSource = new TaskCompletionSource<bool>();
        self.OnConnected += OnConnected;
        self.OnDisconnected += OnDisconnected;
        self.Connect();
        var result = await taskCompletionSource.Task;
        self.OnDisconnected -= OnDisconnected;
        self.OnConnected -= OnConnected;
        return result;

        void OnConnected(object? sender, ConnectedEventArgs connectedEventArgs) =>
            taskCompletionSource.TrySetResult(true);

        void OnDisconnected(object? sender, DisconnectedEventArgs disconnectedEventArgs) =>
            taskCompletionSource.TrySetResult(false);
    }

    public static void TrySetExtendedProperty(this RdpControl self, string propertyName, object value,
        Microsoft.Extensions.Logging.ILogger errorLogger)
    {
        try
        {
            // Only clients whose OCX implements IMsRdpExtendedSettings are changed; others are
            // skipped without logging.
            if (self.RdpClient?.GetOcx() is IMsRdpExtendedSettings extendedSettings)
            {
                extendedSettings.set_Property(propertyName, ref value);
            }
        }
        catch (Exception e)
        {
            errorLogger.LogError(e, "Error setting extended-property {Name} to {Value}", propertyName, value);
        }
    }

    public static void OnRdpClientConfigured(this RdpControl self, Action action)
    {
        // The handler removes itself before running the action, so the action runs once, on the
        // first RdpClientConfigured event only.
        self.RdpClientConfigured += OnRdpClientConfigured;

        void OnRdpClientConfigured(object? sender, EventArgs e)
        {
            self.RdpClientConfigured -= OnRdpClientConfigured;
            action();
        }
    }

    public static void TrySetGatewayAccessToken(this RdpControl self, string accessToken,
        Microsoft.Extensions.Logging.ILogger errorLogger)
    {
        // An empty or whitespace token leaves the gateway settings unchanged.
        if (string.IsNullOrWhiteSpace(accessToken))
        {
            return;
        }

        try
        {
            if (self.RdpClient?.GetOcx() is AxMsRdpClient7NotSafeForScripting axMsRdpClient7)
            {
                var plainByteData = Encoding.Unicode.GetBytes(accessToken);
                // Appends two zero bytes as a UTF-16 null terminator; for example, "ab" encodes to
                // 4 bytes and becomes 6 before protection.
                Array.Resize(ref plainByteData, plainByteData.Length + 2);
                var cypherDataString = Convert.ToBase64String(
                    ProtectedData.Protect(
                        plainByteData,
                        null,
                        DataProtectionScope.CurrentUser));
                axMsRdpClient7.TransportSettings3.GatewayEncryptedAuthCookie = cypherDataString;
                // The size given is the length of the Base64 text, not of the raw encrypted bytes.
                axMsRdpClient7.TransportSettings3.GatewayEncryptedAuthCookieSize =
                    (uint)cypherDataString.Length;
            }
        }
        catch (Exception e)
        {
            errorLogger.LogError(e, "Error setting gateway access token");
        }
    }

    /// <summary>
    /// Unlike the gateway token, no terminator is appended, and the result is uppercase hex with
    /// two characters per protected byte.
    /// </summary>
    public static string EncryptPassword(this string password)
    {
        return Convert.ToHexString(
            ProtectedData.Protect(
                Encoding.Unicode.GetBytes(password),
                null,
                DataProtectionScope.CurrentUser));
    }
}
