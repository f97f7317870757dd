// Stand-in for the eyecm.PhysX wrapper: a physics context whose scenes step nothing.
namespace eyecm.PhysX
{
    public class Physics
    {
        public Scene CreateScene() => new Scene();

        public void SetCurrentContext() { }
    }

    public class Scene
    {
        internal Scene() { }

        // Nothing is simulated, so a step's results are always ready.
        public bool FetchResults(SimulationStatuses status, bool block) => true;

        public void Simulate(float elapsedTime) { }
    }

    public enum SimulationStatuses
    {
        RigidBodyFinished = 1,
    }

    public interface IUserTriggerReport
    {
        void OnTrigger(Shape triggerShape, Shape otherShape, TriggerFlags status);
    }

    public class Shape
    {
        internal Shape() { }
    }

    public enum TriggerFlags
    {
        None = 0,
    }

    public class TriangleMesh
    {
        internal TriangleMesh() { }
    }
}
