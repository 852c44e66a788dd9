/*
 * Checks which first window Program.Start opens, depending on one stored configuration value. When
 * the value is empty the registration window opens, and when it is set the login window opens.
 */
using System.Windows.Forms;
using ALNOVIK.AppCommons.Common;
using NUnit.Framework;

namespace RaldeRa.Tests
{
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class StartTests
    {
        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
        }

        [Test]
        public void FirstRunOpensRegistrationThenLogin()
        {
            // With the value empty, registration shows and is cancelled.
            QCommon.SetConfiguration(LookupText.StringLookup.Get(24318), "");
            var seen = Ui.Run(Program.Start, Ui.Answer(DialogResult.Cancel));
            Assert.That(seen, Is.EqualTo(new[] { "FormReg" }));

            QCommon.SetConfiguration(LookupText.StringLookup.Get(24318), "23466");
            // With the value set, the handler closes the login window.
            seen = Ui.Run(Program.Start, f => f.Close());
            Assert.That(seen, Is.EqualTo(new[] { "FormLogin" }));
        }
    }
}
