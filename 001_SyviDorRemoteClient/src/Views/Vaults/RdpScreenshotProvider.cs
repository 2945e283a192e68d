/*
 * Captures a thumbnail of a connected RDP session by reading the RDP client's shadow bitmap and
 * scaling it into an image of IScreenshotProvider.ScreenshotSize. GetScreenshotAsync checks the
 * panel status, then gets the output presenter window and the MsRdp client, and turns on output
 * mirroring. It then fetches the shadow bitmap handles and locks the bitmap while ShadowToBitmap
 * fits it, centered, into a GDI+ bitmap. That bitmap goes through a temporary HBITMAP to become a
 * WPF BitmapSource. Any missing object or failed step yields null instead of an image.
 */
using MsRdpEx;

using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Views.Vaults.Panels;

using RoyalApps.Community.Rdp.WinForms.Controls;

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Windows.Win32;
using Windows.Win32.Graphics.Gdi;

namespace SyviDor.Remote.Client.Views.Vaults;

public class RdpScreenshotProvider : IScreenshotProvider
{
    private readonly RdpConnectionPanelViewModel _parent;

    public RdpScreenshotProvider(RdpConnectionPanelViewModel parent)
    {
        _parent = parent;
    }

    public async Task<ImageSource?> GetScreenshotAsync()
    {
        // There is no real asynchronous work here; this await only keeps the async signature, so
        // the whole capture runs synchronously on the caller's thread.
        await Task.CompletedTask;
        if (_parent.Status?.Type != PanelStatusType.Connected)
        {
            return null;
        }

        var hWnd = _parent.ViewNullable?.RdpControl?.RdpClient?.GetOutputPresenterHwnd();
        if (hWnd == null)
        {
            return null;
        }

        var client = _parent.ViewNullable?.RdpControl?.RdpClient?.GetMsRdpClient();
        if (client == null)
        {
            return null;
        }

        // Mirroring is left enabled after the capture; nothing in this class turns it off again.
        client.SetOutputMirrorEnabled(true);

        IntPtr hCaptureDC = IntPtr.Zero;
        IntPtr hShadowBitmap = IntPtr.Zero;
        IntPtr hShadowDC = IntPtr.Zero;
        uint shadowWidth = 0, shadowHeight = 0, shadowScanLineLength = 0;

        if (client.GetShadowBitmap(ref hCaptureDC,
                                   ref hShadowBitmap,
                                   ref hShadowDC,
                                   ref shadowWidth,
                                   ref shadowHeight,
                                   ref shadowScanLineLength)
            )
        {
            // The lock covers only the copy, and the finally below always unlocks it, even when
            // ShadowToBitmap returns null or throws.
            client.LockShadowBitmap();

            try
            {
                using var bitmap = ShadowToBitmap(
                    hWnd.Value,
                    hShadowDC,
                    hShadowBitmap,
                    (int)shadowWidth,
                    (int)shadowHeight,
                    (int)IScreenshotProvider.ScreenshotSize.Width,
                    (int)IScreenshotProvider.ScreenshotSize.Height);

                if (bitmap == null)
                {
                    return null;
                }

                // GetHbitmap returns a new GDI handle that the garbage collector does not track,
                // so the finally below deletes it whether or not the conversion succeeds.
                var hBitmap = bitmap.GetHbitmap();

                try
                {
                    return Imaging.CreateBitmapSourceFromHBitmap(hBitmap,
                        nint.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
                }
                finally
                {
                    _ = PInvoke.DeleteObject((HGDIOBJ)hBitmap);
                }
            }
            finally
            {
                client.UnlockShadowBitmap();
            }
        }

        return null;
    }

    /// <summary>
    /// Scales the shadow surface to fit inside a captureWidth by captureHeight bitmap while keeping
    /// its aspect ratio, and centers it along the axis with spare room. For example, a 320x180
    /// capture of a 1920x1200 shadow gives widthratio 0.1667 and heightratio 0.15. The smaller
    /// ratio, 0.15, wins, so the image is 288x180 with displayX (320 - 288) / 2 = 16. Returns null
    /// for a zero-sized shadow or when a GDI call fails.
    /// </summary>
    private Bitmap? ShadowToBitmap(nint hWnd,
        nint hShadowDC,
        nint hShadowBitmap,
        int shadowWidth,
        int shadowHeight,
        int captureWidth,
        int captureHeight)
    {
        //get our graphics
        using var wnd = Graphics.FromHwnd(hWnd);

        var hWndWidth = captureWidth;
        var hWndHeight = captureHeight;
        var hShadowWidth = shadowWidth;
        var hShadowHeight = shadowHeight;

        // Rejecting zero sizes here keeps the ratios below from dividing by zero.
        if (hShadowWidth == 0 || hShadowHeight == 0)
        {
            return null;
        }

        int x = 0, y = 0;

        var wRatio = 1f;
        var hRatio = 1f;

        int displayW = 0, displayH = 0, displayX = 0, displayY = 0;

        hWndHeight = captureHeight;
        hWndWidth = captureWidth;

        double wHeight, wWidth;

        //calculate the ratio
        var widthratio = (float)hWndWidth / (float)hShadowWidth;
        var heightratio = (float)hWndHeight / (float)hShadowHeight;

        //take the smaller ratio for image, ensures the entire shadow image fits within the window
        if (heightratio < widthratio)
        {
            wRatio = hRatio = heightratio;

            //calculate x offset to draw image in the center of window
            wWidth = hShadowWidth * wRatio;
            displayX = Convert.ToInt16((hWndWidth - wWidth) / 2f);
        }
        else
        {
            wRatio = hRatio = widthratio;

            //calculate y offset to draw image in the center of window
            wHeight = hShadowHeight * hRatio;
            displayY = Convert.ToInt16((hWndHeight - wHeight) / 2f);
        }

        //scale the display width
        displayW = (int)(hShadowWidth * wRatio);
        displayH = (int)(hShadowHeight * hRatio);

        // The blit below draws only the displayW by displayH rectangle, so the centering margins
        // are never drawn over.
        Bitmap? bitmap = new Bitmap(hWndWidth, hWndHeight, wnd);
        var created = bitmap;
        using (var graphic = Graphics.FromImage(bitmap))
        {
            // While the HDC is held, the Graphics object must not be used for GDI+ drawing;
            // ReleaseHdc below ends that state.
            var hdc = graphic.GetHdc();

            // draw using stretch
            if (PInvoke.SetStretchBltMode((HDC)hdc, STRETCH_BLT_MODE.HALFTONE) == 0)
            {
                bitmap = null;
            }

            // Copies the whole shadow surface, from source origin x and y of 0, into the centered
            // rectangle; HALFTONE mode averages source pixels, so a large downscale keeps detail
            // instead of dropping rows and columns.
            var result = PInvoke.StretchBlt((HDC)hdc,
                displayX,
                displayY,
                displayW,
                displayH,
                (HDC)hShadowDC,
                x,
                y,
                hShadowWidth,
                hShadowHeight,
                ROP_CODE.SRCCOPY);

            if (!result)
            {
                bitmap = null;
            }

            graphic.ReleaseHdc(hdc);
        }

        if (bitmap == null)
        {
            created.Dispose();
        }

        return bitmap;
    }
}
