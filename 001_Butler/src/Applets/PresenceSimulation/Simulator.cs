/*
 * Tracks only whether the presence simulation runs: Start sets the flag and Stop clears it, in any
 * order.
 */
namespace Butler.Applets.PresenceSimulation {
    internal class Simulator {
        public bool Running { get; private set; }

        public Simulator () {
            Running = false;
        }

        public void Start () {
            Running = true;
        }

        public void Stop () {
            Running = false;
        }
    }
}
