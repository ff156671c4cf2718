/*
 * Checks ExceptionManager from both sides. Throw builds a VELTEVAN.Error.Exception whose HRESULT,
 * message, source and inner exception follow the manager's facility and name, and DisplayError
 * shows that same text in a modal FormException. ModuleTrace is checked for its level filter and
 * for writing nothing after Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VELTEVAN.Error;
using VELTEVAN.Error.Diagnostics;
using Xunit;

namespace VELTEVAN.Tests
{
    public class ErrorTests
    {
        [Theory]
        // The full code's text wins over the low word's; a code without text gets the default text.
        [InlineData(FacilityCode.PenLink, 1, unchecked((int)0xE0C80001), "Recording a.wav could not be opened. (E0C80001)")]
        [InlineData(FacilityCode.Tippee, 2, unchecked((int)0xE0CA0002), "Tip file a.wav is in use. (E0CA0002)")]
        [InlineData(FacilityCode.Tippee, 9, unchecked((int)0xE0CA0009), "Unknown error (E0CA0009)")]
        public void CodedErrorTakesItsTextFromTheCallersErrorText(FacilityCode facility, int code, int hresult, string message)
        {
            ExceptionManager manager = new ExceptionManager("ErrorTests", facility);
            IOException inner = new IOException("disk");

            // The message is the code's text with the file name filled in, followed by the HRESULT
            // as eight upper-case hex digits in brackets. The code must equal MakeHResult.Error
            // for the same facility and code.
            VELTEVAN.Error.Exception ex = Assert.Throws<VELTEVAN.Error.Exception>(() => manager.Throw((ushort)code, inner, "a.wav"));

            Assert.Equal(hresult, ex.ErrorCode);
            Assert.Equal(hresult, MakeHResult.Error(facility, (ushort)code));
            Assert.Equal(message, ex.Message);
            Assert.Equal("ErrorTests", ex.Source);
            Assert.Same(inner, ex.InnerException);
        }

        [Fact]
        public void ErrorIsDisplayedInFormException()
        {
            FormsTests.Sta(() =>
            {
                ExceptionManager manager = new ExceptionManager("ErrorTests", FacilityCode.PenLink);
                // Runs on the shared STA thread, because FormException is modal and WithModal's
                // timer needs that thread's message loop. A null owner still gets a dialog.
                Form shown = FormsTests.WithModal<FormException>(() => manager.DisplayError(null, 1, new IOException("disk"), "b.wav"), form =>
                {
                    Assert.Equal("ErrorTests", form.Text);
                    Assert.Equal("Recording b.wav could not be opened. (E0C80001)", FormsTests.Field<TextBox>(form, "m_labelMessage").Text);
                    Assert.Contains("disk", FormsTests.Field<TextBox>(form, "m_textDetails").Text);
                });
                Assert.NotNull(shown);

                // A plain framework exception is shown with its own message and no code suffix.
                shown = FormsTests.WithModal<FormException>(() => VELTEVAN.Error.Exception.DisplayException(null, new InvalidOperationException("plain")), form =>
                    Assert.Equal("plain", FormsTests.Field<TextBox>(form, "m_labelMessage").Text));
                Assert.NotNull(shown);
            });
        }

        [Fact]
        public void ModuleTraceWritesUntilDisposed()
        {
            ModuleTrace trace = new ModuleTrace("ErrorTests", SourceLevels.Warning);
            StringWriter text = new StringWriter();
            // The private TraceSource is reached so that a StringWriter listener can capture its
            // output.
            TraceSource source = (TraceSource)typeof(ModuleTrace).GetField("m_trace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trace);
            source.Listeners.Add(new TextWriterTraceListener(text));

            // At SourceLevels.Warning only the first Error call passes: Information is filtered
            // and the Error after Dispose writes nothing, so exactly one line is expected.
            trace.Error("lost {0}", "a.wav");
            trace.Information("not at this level");
            trace.Dispose();
            trace.Error("after dispose");

            Assert.Equal("ErrorTests Error: 2 : lost a.wav" + Environment.NewLine, text.ToString());
        }
    }
}
