using System;
using Xunit;

namespace Bo.Tests
{
    public class RegistrationTests
    {
        public RegistrationTests()
        {
            BackofficeEnvironment.Ensure();
        }

        [Fact]
        public void NoKeyOnThisMachineMeansNotRegistered()
        {
            Assert.False(Registration.CheckIfRegistered(out var reason));
            Assert.Equal("Key not found", reason);
        }

        [Fact]
        public void BackofficeRefusesWellFormedKey()
        {
            var response = Registration.OnlineCheckKey("ABCDE-FGHIJ-KLMNO-PQRSTUVWXYZ");
            Assert.Equal("Invalid key", response.Item1);
        }

        [Fact]
        public void KeyOfWrongFormIsRefusedBeforeAnyRequest()
        {
            Assert.False(Registration.CheckKeyFormat("ABCDE-FGHIJ-KLMNO"));
            Assert.False(Registration.CheckKeyFormat("ABCDEF-GHIJ-KLMNO-PQRSTUVWXYZ"));
            Assert.Equal(Tuple.Create("Wrong Key Format", -1.0), Registration.OnlineCheckKey("ABCDE-FGHIJ-KLMNO"));
        }
    }
}
