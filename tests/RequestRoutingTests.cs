/*
 * Checks how BaseViewModel.GeneralAsyncLoad treats replies from a local server that answers with
 * whatever status code is asked for. A success goes to the handler passed in and yields true. A
 * failure yields false and sends one message to ReportError.
 */
using System.Collections.Generic;
using System.Net.Http;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// How BaseViewModel.GeneralAsyncLoad hands a reply to its handler or routes a failure by its status code.
    /// </summary>
    public class RequestRoutingTests
    {
        /// <summary>
        /// Overrides ReportError to record messages instead of showing them, so tests can count and
        /// read them.
        /// </summary>
        class ProbeViewModel : BaseViewModel
        {
            public readonly List<string> Errors = new List<string>();

            public override void ReportError(string error)
            {
                Errors.Add(error);
            }
        }

        [Fact]
        public void EveryRequestOfTheSharedClientReachesItsHandler()
        {
            using (var server = new StatusServer())
            {
                var viewModel = new ProbeViewModel();
                var bodies = new List<string>();
                // Two requests in a row check that a second call through the same view model still
                // delivers its reply to the handler.
                for (int i = 0; i < 2; i++)
                    Assert.True(viewModel.GeneralAsyncLoad(server.Url + "/status/200", null,
                        (response, silent) => bodies.Add(response.Content.ReadAsStringAsync().Result), null, true).Result);
                Assert.Equal(new[] { "{\"code\":200}", "{\"code\":200}" }, bodies);
                Assert.Empty(viewModel.Errors);
            }
        }

        [Fact]
        public void AFailedRequestReportsAMessageThatStartsWithItsCode()
        {
            using (var server = new StatusServer())
            {
                var viewModel = new ProbeViewModel();
                // No handler is passed. The failure must produce exactly one message, starting
                // with the code.
                Assert.False(viewModel.GeneralAsyncLoad(server.Url + "/status/412", null, null, null, true).Result);
                Assert.Single(viewModel.Errors);
                Assert.StartsWith("412", viewModel.Errors[0]);
            }
        }

        [Fact]
        public void NotFoundIsReportedAsItemNotFound()
        {
            using (var server = new StatusServer())
            {
                var viewModel = new ProbeViewModel();
                Assert.False(viewModel.GeneralAsyncLoad(server.Url + "/status/404", null, null, null, true).Result);
                // A 404 gets a fixed message instead of the code-prefixed one.
                Assert.Equal(new[] { "Item not found" }, viewModel.Errors);
            }
        }
    }
}
