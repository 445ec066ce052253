/*
 * Checks that each event raised through the sink interface reaches the matching handler on the
 * monitor, with the monitor as sender and the index passed in. Each test subscribes a handler that
 * records what it receives through Received, calls one sink method, then compares the recorded
 * values in AssertReached. xUnit creates a new instance for every test, so the fields start fresh
 * each time.
 */
using Xunit;

namespace AxSystemMonitor.Tests {

    /// <summary>
    ///Raises each event on the sink as the control does, and checks what reaches the handler.
    ///</summary>
    public class AxSystemMonitorTests {

        private readonly AxSystemMonitor monitor = new AxSystemMonitor();

        private object sender;

        /// <summary>
        /// Starts at -1, a value no test expects, so a handler that never runs fails the index
        /// check, including the 0 expected for OnSampleCollected.
        /// </summary>
        private int index = -1;

        /// <summary>
        /// Wraps the same monitor each time, so events raised on this sink reach handlers
        /// subscribed on monitor.
        /// </summary>
        private SystemMonitor.DISystemMonitorEvents Sink() {
            return new AxSystemMonitorEventMulticaster(this.monitor);
        }

        private void Received(object sender, int index) {
            this.sender = sender;
            this.index = index;
        }

        private void AssertReached(int index) {
            Assert.Same(this.monitor, this.sender);
            Assert.Equal(index, this.index);
        }

        [Fact]
        public void OnCounterAddedReachesHandler() {
            this.monitor.OnCounterAdded += (s, e) => this.Received(s, e.iIndex);
            this.Sink().OnCounterAdded(3);
            this.AssertReached(3);
        }

        [Fact]
        public void OnCounterDeletedReachesHandler() {
            this.monitor.OnCounterDeleted += (s, e) => this.Received(s, e.iIndex);
            this.Sink().OnCounterDeleted(5);
            this.AssertReached(5);
        }

        [Fact]
        public void OnCounterSelectedReachesHandler() {
            this.monitor.OnCounterSelected += (s, e) => this.Received(s, e.iIndex);
            this.Sink().OnCounterSelected(7);
            this.AssertReached(7);
        }

        [Fact]
        public void OnDblClickReachesHandler() {
            this.monitor.OnDblClick += (s, e) => this.Received(s, e.index);
            this.Sink().OnDblClick(2);
            this.AssertReached(2);
        }

        [Fact]
        public void OnSampleCollectedReachesHandler() {
            // OnSampleCollected passes no index, so 0 is recorded only to show that the handler
            // ran.
            this.monitor.OnSampleCollected += (s, e) => this.Received(s, 0);
            this.Sink().OnSampleCollected();
            this.AssertReached(0);
        }

        [Fact]
        public void EventsWithNoHandlerThrowNothing() {
            // Passes only if none of these calls throws while the monitor has no handlers
            // subscribed.
            SystemMonitor.DISystemMonitorEvents sink = this.Sink();
            sink.OnDblClick(1);
            sink.OnSampleCollected();
            sink.OnCounterDeleted(1);
            sink.OnCounterAdded(1);
            sink.OnCounterSelected(1);
        }
    }
}
