using System.IO;
using System.Threading;
using Device;
using Xunit;

// The app's state is static, as on Android: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LawApp.Tests
{
    // Each test drives the app as a user does on the console phone: launch, then commands.
    public class JobTests
    {
        // Launches the app on a data folder (a fresh one when none is named). As on the device, nothing waits
        // for the term-of-the-day service's endless timer (xunit would, under its own context).
        static Phone Start(string folder, out string screen)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            var phone = new Phone(folder);
            screen = phone.Launch();
            return phone;
        }

        static Phone Start() => Start(Directory.CreateTempSubdirectory("lawapp").FullName, out _);

        [Fact]
        public void StartListsTheLettersAndTellsTheDatabaseVersion()
        {
            var folder = Directory.CreateTempSubdirectory("lawapp").FullName;
            Start(folder, out var first);
            Assert.Contains("(NewHome)", first);
            Assert.Contains("[0] @A \"Acquittal to Arbitration\" \"Number of terms: 4\"", first);
            Assert.Contains("[2] @C \"Caveat emptor to Custody\" \"Number of terms: 3\"", first);
            Assert.Contains("toast: Database updated to version 1.5", first);
            Start(folder, out var later);
            Assert.Contains("toast: Database version is 1.5.", later);
        }
    }
}
