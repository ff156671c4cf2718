/*
 * Checks two parts of the communicator client: CommunicatorException.Create turning a server
 * COMException's HRESULT into a typed exception that keeps the code, and a fresh HyperlinkEditor
 * refusing work before registration. The static constructor points the Mono registry at a private
 * temp folder before any test runs.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using VELTEVAN.ObviTia.Communicator;
using VELTEVAN.ObviTia.Communicator.Exceptions;
using Xunit;
using ServerErrors = VELTEVAN.Interop.ObviTia.Communicator.Server.CommunicatorErrors;

namespace VELTEVAN.Tests
{
    public class CommunicatorTests
    {
        /// <summary>
        /// Runs once, before the class is first used. The variable is process-wide, so whichever
        /// test class sets it first picks the folder for all of them, and later classes leave it
        /// alone.
        /// </summary>
        static CommunicatorTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string dir = Path.Combine(Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
        }

        [Theory]
        [InlineData(ServerErrors.ErrorNotRegistered, typeof(NoValidRegistrationDetailsException))]
        [InlineData(ServerErrors.ErrorNoEvent, typeof(NoCurrentEventException))]
        [InlineData(ServerErrors.ErrorNoLicence, typeof(WrongLicenceException))]
        [InlineData(ServerErrors.ErrorLicenceExpired, typeof(ExpiredLicenceException))]
        [InlineData(ServerErrors.ErrorInvalidWorkingSetTimes, typeof(InvalidWorkingSetTimesException))]
        [InlineData(ServerErrors.ErrorContentNotLoaded, typeof(CommunicatorException))]
        public void CreateMapsServerCodesToTypedExceptions(ServerErrors code, Type expected)
        {
            // IsType checks the exact type, so the ErrorContentNotLoaded row proves that code
            // yields the base CommunicatorException itself, not a subclass.
            CommunicatorException ex = CommunicatorException.Create(new COMException("server", (int)code));
            Assert.IsType(expected, ex);
            Assert.Equal((int)code, ex.ErrorCode);
        }

        [Fact]
        public void HyperlinkEditorRefusesLinksAndMadeUpKeys()
        {
            HyperlinkEditor editor = new HyperlinkEditor();
            // Before any successful Register, the LiveEvent call and the EventHyperlink getter
            // fail as not registered, while both Register overloads fail on the licence.
            Assert.Throws<ClientNotRegisteredException>(() => editor.LiveEvent("Court 1"));
            Assert.Throws<WrongLicenceException>(() => editor.Register("Test Application", 12345));
            Assert.Throws<WrongLicenceException>(() => editor.Register());
            Assert.Throws<ClientNotRegisteredException>(() => editor.EventHyperlink);
        }
    }
}
