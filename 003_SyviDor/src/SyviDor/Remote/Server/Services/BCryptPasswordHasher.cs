using System.Security.Cryptography;

namespace SyviDor.Remote.Server.Services;

public class BCryptPasswordHasher : IPasswordHasher
{
    public string CreateRandomPassword()
    {
        const string chars = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789_!$%&/()=?*+#-";
        Span<char> password = stackalloc char[32];
        RandomNumberGenerator.GetItems(chars.AsSpan(), password);
        return new string(password);
    }

    public string HashPassword(string password)
    {
        return BCrypt.Net.BCrypt.HashPassword(password);
    }

    public bool Verify(string password, string hash)
    {
        return BCrypt.Net.BCrypt.Verify(password, hash);
    }
}
