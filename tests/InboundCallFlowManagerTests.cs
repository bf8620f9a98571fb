/*
 * Runs InboundCallFlowManager against the in-memory stub server, which StubServiceFixture starts
 * once for this test class and stops when the class is done. The server and its mappings are
 * shared while each test builds its own manager, so the tests use distinct SIP URIs and one test's
 * leftover mappings neither collide with another's adds nor change another's listings. The tests
 * cover adding, listing and removing mappings, the call flow text, the generated asynchronous
 * call, how service faults become exceptions, and argument checks.
 */
namespace SYRIVO.Sdk.InboundCallFlowCapability.Tests {
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Web.Services.Protocols;
    using SYRIVO.Sdk.Core;
    using SYRIVO.Sdk.InboundCallFlowCapability.Stubs;
    using Xunit;


    public sealed class StubServiceFixture : IDisposable
    {

        /// <summary>
        /// An empty service name makes resolveServiceEndpoint return the configured
        /// ServiceBaseAddress alone, and that becomes the listener prefix.
        /// </summary>
        private readonly InboundCallFlowServer server = new InboundCallFlowServer(Configuration.resolveServiceEndpoint(""));

        public StubServiceFixture()
        {
            server.Start();
        }

        public void Dispose()
        {
            // Closing the listener makes the blocked GetContext in the serve loop throw, which
            // ends the server's background thread.
            server.Stop();
        }
    }

    public class InboundCallFlowManagerTests : IClassFixture<StubServiceFixture>
    {

        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own manager
        /// while the fixture's server is shared.
        /// </summary>
        private readonly InboundCallFlowManager manager = new InboundCallFlowManager();

        [Fact]
        public void AddedMappingsAreListedUntilRemoved()
        {
            Assert.Equal("Success", manager.AddInboundCallMapping("sip:sales@example.org", "Sales"));
            manager.AddInboundCallMapping("sip:support@example.org", "Support");
            Assert.Contains(manager.ListInboundCallMappings(), m => m.DestinationUri == "sip:sales@example.org" && m.Name == "Sales");
            Assert.Contains(manager.ListInboundCallMappings(), m => m.DestinationUri == "sip:support@example.org" && m.Name == "Support");

            Assert.Equal("Success", manager.RemoveInboundCallMapping("sip:sales@example.org"));
            Collection<InboundCallMapping> mappings = manager.ListInboundCallMappings();
            Assert.DoesNotContain(mappings, m => m.DestinationUri == "sip:sales@example.org");
            Assert.Contains(mappings, m => m.DestinationUri == "sip:support@example.org");
        }

        [Fact]
        public void CallFlowInformationsAnswerWhatWasAsked()
        {
            manager.AddInboundCallMapping("sip:flow@example.org", "Flow");
            Collection<string> destinationUris = new Collection<string> { "sip:flow@example.org", "sip:nobody@example.org" };
            Collection<string> callIds = new Collection<string> { "call-7" };

            // Traced through the stub: the window of 15 comes first, then the stub's fixed "calls:
            // 0", then each asked URI with its mapped name or "not mapped" in the order given,
            // then each call id.
            Assert.Equal("Time window: 15 minutes; calls: 0; sip:flow@example.org: Flow; sip:nobody@example.org: not mapped; call id call-7",
                manager.GetCallFlowInformations(destinationUris, callIds, 15));
            Assert.Equal("Time window: 30 minutes; calls: 0; sip:flow@example.org: Flow; sip:nobody@example.org: not mapped",
                manager.GetCallFlowInformations(destinationUris, 30));
            // With no URIs asked, only the window and the call id follow the fixed call count.
            Assert.Equal("Time window: 45 minutes; calls: 0; call id call-7", manager.GetCallFlowInformations(45, callIds));
        }

        [Fact]
        public void AsynchronousCallDeliversItsResult()
        {
            InboundCallFlowService service = new InboundCallFlowService();
            InboundCallFlowService.addInboundCallMappingCompletedEventArgs completed = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler keeps the event arguments and then signals, so the test thread can wait
            // for the callback before reading them.
            service.addInboundCallMappingCompleted += (sender, e) => { completed = e; done.Set(); };

            service.addInboundCallMappingAsync("sip:async@example.org", "Async");

            // Waits at most 30 seconds; a false result means the completion event never arrived.
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.Equal("Success", completed.Result);
            Assert.Contains(manager.ListInboundCallMappings(), m => m.DestinationUri == "sip:async@example.org");
        }

        [Fact]
        public void FaultsReachTheCallerAsDerivedExceptions()
        {
            // The stub answers an unmapped URI with a soap:Client fault, and the test expects it
            // as an ArgumentException that carries the fault text and keeps the SoapException as
            // its inner exception.
            ArgumentException refused = Assert.Throws<ArgumentException>(() => manager.RemoveInboundCallMapping("sip:unmapped@example.org"));
            Assert.Equal("Not mapped: sip:unmapped@example.org", refused.Message);
            Assert.IsType<SoapException>(refused.InnerException);

            // A server fault is built directly here, because the stub sends one only when an
            // unexpected error occurs.
            SoapException serverFault = new SoapException("Service unavailable", SoapException.ServerFaultCode);
            Exception derived = ExceptionResolver.Instance.DeriveException(serverFault);
            Assert.IsType<InvalidOperationException>(derived);
            Assert.Same(serverFault, derived.InnerException);
        }

        [Fact]
        public void EmptyFieldsAreRefusedBeforeAnyCall()
        {
            // Null and empty values give different exception types, and each exception names the
            // parameter that was refused.
            Assert.Equal("destinationUri", Assert.Throws<ArgumentNullException>(() => manager.AddInboundCallMapping(null, "Sales")).ParamName);
            Assert.Equal("name", Assert.Throws<ArgumentException>(() => manager.AddInboundCallMapping("sip:empty@example.org", "")).ParamName);
            Assert.Equal("destinationUri", Assert.Throws<ArgumentException>(() => manager.RemoveInboundCallMapping("")).ParamName);
            // Confirms that the add refused for its empty name left no mapping behind.
            Assert.DoesNotContain(manager.ListInboundCallMappings(), m => m.DestinationUri == "sip:empty@example.org");
        }

        [Fact]
        public void BadCollectionsAndShortTimeWindowsAreRefused()
        {
            Collection<string> none = new Collection<string>();
            Assert.Equal("destUris", Assert.Throws<ArgumentNullException>(() => manager.GetCallFlowInformations(null, 10)).ParamName);
            // A null element is reported under the collection's name because each element is
            // checked with that name: "call-1" passes, and the null element throws.
            Assert.Equal("callFlowIds", Assert.Throws<ArgumentNullException>(() => manager.GetCallFlowInformations(10, new Collection<string> { "call-1", null })).ParamName);
            Assert.Equal("destUris", Assert.Throws<ArgumentException>(() => manager.GetCallFlowInformations(new Collection<string> { "" }, none, 10)).ParamName);
            // 0 is below the one-minute minimum, while the empty collection itself passes its
            // check.
            Assert.Equal("timeWindowMins", Assert.Throws<ArgumentOutOfRangeException>(() => manager.GetCallFlowInformations(none, 0)).ParamName);
        }
    }
}
