// Stand-in for PhyVnc and PhyVnc.Wpf (not served here): only the members this client calls.
// No RFB protocol: connecting throws NotSupportedException.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PhyVnc.Protocol.Implementation.Services.Transports;
using PhyVnc.Security;

namespace PhyVnc
{
    public enum ConnectionState { Connected, Closed }

    public class RfbConnection : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ConnectionState ConnectionState { get; private set; }
        public void Dispose()
        {
            ConnectionState = ConnectionState.Closed;
            PropertyChanged?.Invoke(this, new(nameof(ConnectionState)));
        }
    }

    public class ConnectParameters
    {
        public TcpTransportParameters TransportParameters { get; set; }
        public IAuthenticationHandler AuthenticationHandler { get; set; }
    }

    public class VncClient
    {
        public Task<RfbConnection> ConnectAsync(ConnectParameters parameters, CancellationToken cancellationToken = default) =>
            throw new NotSupportedException("PhyVnc is not available in this build.");
    }
}

namespace PhyVnc.Protocol.Implementation.Services.Transports
{
    public class TcpTransportParameters
    {
        public string Host { get; set; }
        public int Port { get; set; } = 5900;
    }
}

namespace PhyVnc.Protocol.SecurityTypes
{
    public interface ISecurityType { string Name { get; } }
}

namespace PhyVnc.Security
{
    public interface IAuthenticationInput;
    public interface IAuthenticationInputRequest<TInput> where TInput : class, IAuthenticationInput;
    public class PasswordAuthenticationInput(string password) : IAuthenticationInput { public string Password { get; } = password; }

    public interface IAuthenticationHandler
    {
        Task<TInput> ProvideAuthenticationInputAsync<TInput>(RfbConnection connection, Protocol.SecurityTypes.ISecurityType securityType, IAuthenticationInputRequest<TInput> request)
            where TInput : class, IAuthenticationInput;
    }
}

namespace PhyVnc.Wpf
{
    public class VncView : Control
    {
        public static readonly DependencyProperty ConnectionProperty = DependencyProperty.Register(nameof(Connection), typeof(RfbConnection), typeof(VncView));
        public RfbConnection Connection { get => (RfbConnection)GetValue(ConnectionProperty); set => SetValue(ConnectionProperty, value); }

        public BitmapSource CaptureScreenshot()
        {
            var bitmap = new RenderTargetBitmap(Math.Max(1, (int)ActualWidth), Math.Max(1, (int)ActualHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            return bitmap;
        }
    }
}
