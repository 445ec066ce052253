// Stand-in for the interop assembly made from the System Monitor control's type library, which
// needs the control and COM, neither of which exists here. On Windows the real one replaces it.
namespace SystemMonitor {

    /// <summary>
    ///The control's event interface, through which it calls its event sink.
    ///</summary>
    public interface DISystemMonitorEvents {

        void OnDblClick(int index);

        void OnSampleCollected();

        void OnCounterDeleted(int iIndex);

        void OnCounterAdded(int iIndex);

        void OnCounterSelected(int iIndex);
    }
}
