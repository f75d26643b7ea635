/*
 * Checks the one-time-password generator against fixed values for counters 0 to 9 under one
 * secret, and checks that string encryption hides a marker word and decrypts back to the same
 * text.
 */
using braneTra.Common;
using Xunit;

namespace braneTra.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void HashedOneTimePassword_gives_the_RFC_4226_values()
        {
            // The loop passes i as the counter, so position i holds the six-digit password
            // expected for counter i.
            string[] expected = { "755224", "287082", "359152", "969429", "338314", "254676", "287922", "162583", "399871", "520489" };
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], HashedOneTimePassword.GeneratePassword("12345678901234567890", i));
        }

        [Fact]
        public void Encryption_string_round_trips_and_hides_the_text()
        {
            var cipher = Encryption.EncryptString("company=Demo;seats=5");
            Assert.DoesNotContain("Demo", cipher);
            Assert.Equal("company=Demo;seats=5", Encryption.DecryptString(cipher));
        }
    }
}
