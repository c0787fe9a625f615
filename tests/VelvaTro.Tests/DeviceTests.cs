using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// The device starts the app and shows its page as text; a name that matches
    /// nothing changes nothing.
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class DeviceTests
    {
        private readonly PhoneFixture _fixture;

        public DeviceTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void StartsOnTheSplashPageAndATapOnNothingChangesNothing()
        {
            Assert.StartsWith("[page] SplashScreen", _fixture.StartScreen);

            var screen = _fixture.Phone.Screen();
            _fixture.Phone.Tap("no such thing");

            Assert.Equal(screen, _fixture.Phone.Screen());
            Assert.Equal("nothing to tap matches \"no such thing\"", _fixture.Phone.LastMessage);
        }
    }
}
