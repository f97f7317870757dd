using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SteropesPipelineRuntime;
using eyecm.PhysX;

namespace Physics
{
    internal class PhysicsGame : Microsoft.Xna.Framework.DrawableGameComponent, eyecm.PhysX.IUserTriggerReport
    {
        private static readonly Microsoft.Xna.Framework.Vector3 defaultGravity;

        private eyecm.PhysX.Scene scene;
        private eyecm.PhysX.Physics physics;
        private Microsoft.Xna.Framework.Vector3 gravity;
        private float timeStep;

        public eyecm.PhysX.Scene ActiveScene() { return scene; }
        // The PhysX scene
        public eyecm.PhysX.Physics PhysicsSystem() { return physics; }
        // The PhysX object
        public Microsoft.Xna.Framework.Vector3 Gravity() { return gravity; }
        /// <summary>
        /// The gravity vector applied to all dynamic non-kinematic objects.
        /// </summary>
        public void SetGravity(Microsoft.Xna.Framework.Vector3 value) { gravity = value; }
        public float TimeStep() { return timeStep; }
        /// <summary>
        /// The maximum simulation sub-step interval to use.
        /// </summary>
        public void SetTimeStep(float value) { timeStep = value; }

        /// <summary>
        /// Runs the update logic based off input from the user.
        /// </summary>
        public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            // Passing false polls without blocking, so a frame where the previous step has not
            // finished skips simulation rather than stalling.
            if (ActiveScene().FetchResults(eyecm.PhysX.SimulationStatuses.RigidBodyFinished, false))
            {
                PhysicsSystem().SetCurrentContext();

                // Elapsed time since the last update, in seconds.
                double dt = gameTime.ElapsedGameTime.TotalSeconds;

                /// Limit the acceptable time step.
                if (dt > 1.0d)
                {
                    // Caps a single step at one second, so a long pause such as a breakpoint or
                    // window drag does not push bodies through a huge jump.
                    dt = 1.0d;
                }

                /// Kick off the PhysX frame simulation.
                ActiveScene().Simulate((float)dt);
            }
        }

        /// <summary>
        /// Nothing is drawn here; the component only drives the simulation.
        /// </summary>
        public override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {

        }

        public static void ExtractMeshData(object mesh, Microsoft.Xna.Framework.Matrix transform, out uint[] indices, out float[] vertices)
        {
            // Callers always receive empty, non-null arrays.
            indices = new uint[0];
            vertices = new float[0];
        }

        public TriangleMesh CreateTriangleMesh(Model model, Matrix transform)
        {
            // Always returns null; callers must handle a missing mesh.
            return null;
        }

        static PhysicsGame()
        {
            // Standard Earth gravity along negative Y, in metres per second squared.
            defaultGravity = new Microsoft.Xna.Framework.Vector3(0f, -9.81f, 0f);
        }

        /// <summary>
        /// Joins the given game and makes the PhysX scene; gravity starts at the default and the
        /// timestep stays at 0 until SetTimeStep is called.
        /// </summary>
        public PhysicsGame(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            gravity = defaultGravity;
            physics = new eyecm.PhysX.Physics();
            scene = physics.CreateScene();
        }

        public void OnTrigger(eyecm.PhysX.Shape triggerShape, eyecm.PhysX.Shape otherShape, eyecm.PhysX.TriggerFlags status)
        {
        }
    }
}
