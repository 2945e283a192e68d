using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyviDor.Remote.Client.Common;

public static class ImageHelper
{
    /// <summary>
    /// Decodes an image; an ImageSourceDelayedStream is decoded only when first shown.
    /// </summary>
    public static BitmapImage ToBitmapImage(this Stream stream)
    {
        var image = new BitmapImage();
        image.BeginInit();
        image.StreamSource = stream;
        image.CacheOption = stream is ImageSourceDelayedStream ? BitmapCacheOption.OnDemand : BitmapCacheOption.OnLoad;
        image.CreateOptions = stream is ImageSourceDelayedStream ? BitmapCreateOptions.DelayCreation : BitmapCreateOptions.None;
        image.EndInit();
        if (stream is not ImageSourceDelayedStream)
            image.Freeze();
        return image;
    }

    public static byte[] ToPngByteArray(this ImageSource image)
    {
        var encoder = new PngBitmapEncoder();
        encoder.Frames.Add(BitmapFrame.Create((BitmapSource)image));
        using var stream = new MemoryStream();
        encoder.Save(stream);
        return stream.ToArray();
    }
}

/// <summary>
/// A read-only stream over data that is still being fetched; reading waits for it.
/// </summary>
public sealed class ImageSourceDelayedStream(Task<Stream> source) : Stream
{
    private Stream Inner => source.GetAwaiter().GetResult();
    public override bool CanRead => true;
    public override bool CanSeek => true;
    public override bool CanWrite => false;
    public override long Length => Inner.Length;
    public override long Position { get => Inner.Position; set => Inner.Position = value; }
    public override int Read(byte[] buffer, int offset, int count) => Inner.Read(buffer, offset, count);
    public override long Seek(long offset, SeekOrigin origin) => Inner.Seek(offset, origin);
    public override void Flush() { }
    public override void SetLength(long value) => throw new NotSupportedException();
    public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
}
