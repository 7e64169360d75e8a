/*
 * Checks CryptoMaster against a fixed ciphertext for a fixed 16-character key and IV in both
 * directions, and checks that a key of another length is refused.
 */
using System.Security.Cryptography;
using FreeHand;
using Xunit;

public class CryptoMasterTests
{
    const string Key = "0123456789abcdef";
    const string Iv = "fedcba9876543210";
    // openssl enc -aes-128-cbc -nopad of "FreeHand text" padded with zero bytes.
    const string Known = "IVoIPTs7E0G4sRNl4NKLrQ==";

    [Fact]
    public void EncryptGivesTheKnownResultAndDecryptTheText()
    {
        CryptoMaster crypto = new CryptoMaster();
        Assert.Equal(Known, crypto.Encrypt("FreeHand text", Key, Iv));
        Assert.Equal("FreeHand text", crypto.Decrypt(Known, Key, Iv));
    }

    [Fact]
    public void KeyOfAnotherLengthThrows()
    {
        // ThrowsAny also passes for exceptions derived from CryptographicException.
        Assert.ThrowsAny<CryptographicException>(() => new CryptoMaster().Encrypt("text", "short key", Iv));
    }
}
