/*
 * Checks the page at start: the default values it shows, and that an error thrown in a handler is
 * reported without ending the program.
 */
using System;
using System.IO;
using Xunit;

namespace SL_ACO.Tests
{
    public class StartTests : PageTest
    {
        [Fact]
        public void PageShowsTheDefaults()
        {
            Assert.Equal("4", page.vozila_box.Text);
            Assert.Equal("1", page.alpha_box.Text);
            Assert.Equal("1", page.beta_box.Text);
            Assert.Equal("0,7", page.rho_box.Text);
            Assert.Equal("100", page.NC_box.Text);
            Assert.Equal("TSP", page.tipProblema_box.Text);
        }

        [Fact]
        public void ErrorInAHandlerIsReportedAndThePageGoesOn()
        {
            TextWriter console = Console.Error;
            StringWriter error = new StringWriter();
            Console.SetError(error);
            try
            {
                // Start with no cities fails inside the handler. The App reports the failure on
                // standard error, and the next action, Read, still works.
                Act("Clean", "Start");
            }
            finally
            {
                Console.SetError(console);
            }
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application", error.ToString());
            Act("Read");
            Assert.NotEqual("0", page.BrojGradova_box.Text);
        }
    }
}
