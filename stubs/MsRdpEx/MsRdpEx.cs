// Stand-in for MsRdpEx (not served here): only the members this client calls.
// Without the native MsRdpEx library no RDP instance is ever found.
namespace MsRdpEx;

public interface IMsRdpExInstance
{
    void SetOutputMirrorEnabled(bool enabled);
    bool GetShadowBitmap(ref nint hDC, ref nint hBitmap, ref nint hShadowDC, ref uint width, ref uint height, ref uint scanLineLength);
    void LockShadowBitmap();
    void UnlockShadowBitmap();
}

public class CoreApi
{
    public bool QueryInstanceByWindowHandle(nint hWnd, out object instance)
    {
        instance = null;
        return false;
    }
}

public static class Bindings
{
    public static CoreApi GetCoreApi() => new();
}
