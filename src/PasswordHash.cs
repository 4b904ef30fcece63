/*
 * Hash makes a fresh salt on each call, so hashing one password twice gives two different strings.
 * Verify takes the salt back out of the stored string and derives again with it to compare.
 */
using System;
using System.Security.Cryptography;

namespace Bootik
{
    // Keeps a password as "salt:hash" (PBKDF2 with SHA-256 and a random salt), never as its plain text.
    public static class PasswordHash
    {
        const int Iterations = 600000;

        public static string Hash(string password)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            // 16 salt bytes give 24 base64 characters and 32 hash bytes give 44, so a stored value
            // is 69 characters long.
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Derive(password, salt));
        }
        public static bool Verify(string password, string stored)
        {
            string[] parts = stored.Split(':');
            return CryptographicOperations.FixedTimeEquals(Derive(password, Convert.FromBase64String(parts[0])), Convert.FromBase64String(parts[1]));
        }
        static byte[] Derive(string password, byte[] salt)
        {
            return Rfc2898DeriveBytes.Pbkdf2(password ?? "", salt, Iterations, HashAlgorithmName.SHA256, 32);
        }
    }
}
