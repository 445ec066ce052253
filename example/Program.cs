// Stands in for the System Monitor control: there is no COM here, and Mono's AxHost neither creates
// the control nor calls CreateSink, so this program makes the sink as CreateSink does and calls it
// as the control would, once for each argument (added:N, deleted:N, selected:N, dblclick:N, sample).
using System;

/// <summary>
///Hosts an AxSystemMonitor and prints each event that reaches its handlers.
///</summary>
public static class Program {

    public static void Main(string[] args) {
        AxSystemMonitor.AxSystemMonitor monitor = new AxSystemMonitor.AxSystemMonitor();
        monitor.OnCounterAdded += (s, e) => Console.WriteLine("OnCounterAdded " + e.iIndex);
        monitor.OnCounterDeleted += (s, e) => Console.WriteLine("OnCounterDeleted " + e.iIndex);
        monitor.OnCounterSelected += (s, e) => Console.WriteLine("OnCounterSelected " + e.iIndex);
        monitor.OnDblClick += (s, e) => Console.WriteLine("OnDblClick " + e.index);
        monitor.OnSampleCollected += (s, e) => Console.WriteLine("OnSampleCollected");
        SystemMonitor.DISystemMonitorEvents sink = new AxSystemMonitor.AxSystemMonitorEventMulticaster(monitor);
        foreach (string arg in args) {
            string[] parts = arg.Split(':');
            switch (parts[0]) {
                case "added": sink.OnCounterAdded(int.Parse(parts[1])); break;
                case "deleted": sink.OnCounterDeleted(int.Parse(parts[1])); break;
                case "selected": sink.OnCounterSelected(int.Parse(parts[1])); break;
                case "dblclick": sink.OnDblClick(int.Parse(parts[1])); break;
                case "sample": sink.OnSampleCollected(); break;
            }
        }
    }
}
