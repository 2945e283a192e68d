namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Store only HashPassword output; Verify checks a plain password against it.
/// </summary>
public interface IPasswordHasher
{
	string CreateRandomPassword();
	
	string HashPassword(string password);
	bool Verify(string password, string hash);
}
