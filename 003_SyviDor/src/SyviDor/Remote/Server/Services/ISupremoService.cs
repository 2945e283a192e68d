namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Turns a stored password into the OTP string to use.
/// </summary>
public interface ISupremoService
{
	Task<string> ResolveSupremoOtp(string password);
}
