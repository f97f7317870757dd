/*
 * Hosts an optional component and forwards Initialize, LoadContent and Update to it, each after
 * the base version has run. It also keeps rendering state for the entity. ResetState restores unit
 * axes and recomputes a scale from two textures. RebuildMesh recomputes that scale and then the
 * buffers. ApplyTransform builds the camera matrices and then projects the three axes.
 * DrawAxisMarker projects the origin and draws a debug point at the projected Y axis.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Entities
{
    partial class MovableEntity : GameComponents.ComponentHost
    {
        /// <summary>
        /// No method in this file reads these fields except through their own get/set pairs.
        /// </summary>
        private Vector3 position;
        private Vector3 velocity;
        private string label;
        private Vector2 scale;
        private Vector3 direction;
        private Vector3 gravity;
        private string title;
        private Vector2 offset;
        private Vector3 target;
        private Vector3 center;
        private float depth;
        private bool enabled;

        public Vector3 GetPosition()
        {
            return this.position;
        }

        public void SetPosition(Vector3 e)
        {
            this.position = e;
        }

        public Vector3 GetVelocity()
        {
            return this.velocity;
        }

        public void SetVelocity(Vector3 e)
        {
            this.velocity = e;
        }

        public string GetLabel()
        {
            return this.label;
        }

        public void SetLabel(string e)
        {
            this.label = e;
        }

        public Vector2 GetScale()
        {
            return this.scale;
        }

        public void SetScale(Vector2 e)
        {
            this.scale = e;
        }

        public Vector3 GetDirection()
        {
            return this.direction;
        }

        public void SetDirection(Vector3 e)
        {
            this.direction = e;
        }

        public Vector3 GetGravity()
        {
            return this.gravity;
        }

        public void SetGravity(Vector3 e)
        {
            this.gravity = e;
        }

        public string GetTitle()
        {
            return this.title;
        }

        public void SetTitle(string e)
        {
            this.title = e;
        }

        public Vector2 GetOffset()
        {
            return this.offset;
        }

        public void SetOffset(Vector2 e)
        {
            this.offset = e;
        }

        public Vector3 GetTarget()
        {
            return this.target;
        }

        public void SetTarget(Vector3 e)
        {
            this.target = e;
        }

        public Vector3 GetCenter()
        {
            return this.center;
        }

        public void SetCenter(Vector3 e)
        {
            this.center = e;
        }

        public float GetDepth()
        {
            return this.depth;
        }

        public void SetDepth(float e)
        {
            this.depth = e;
        }

        public bool IsEnabled()
        {
            return this.enabled;
        }

        public void SetEnabled(bool e)
        {
            this.enabled = e;
        }

        /// <summary>
        /// The component is optional: when GetComponent returns null, only the base initialization
        /// runs, and LoadContent and Update follow the same rule.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            if(GetComponent() != null)
            {
                GetComponent().Initialize();
            }
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            if (GetComponent() != null)
            {
                GetComponent().LoadContent();
            }
        }

        /// <summary>
        /// Sets the axes back to the unit X, Y and Z vectors and then recomputes the aspect scale,
        /// which also rebuilds the vertices.
        /// </summary>
        public void ResetState()
        {
            InitializeAxes();
            UpdateAspect();
        }

        /// <summary>
        /// UpdateAspect already calls UpdateVertices, so UpdateBuffers runs on vertices that are up
        /// to date.
        /// </summary>
        public void RebuildMesh()
        {
            UpdateAspect();
            UpdateBuffers();
        }

        /// <summary>
        /// The matrices are rebuilt before the axes are projected, so the projection uses this
        /// call's values.
        /// </summary>
        public void ApplyTransform()
        {
            BuildMatrices();
            ProjectAxes();
        }

        public override void Update(GameTime e)
        {
            base.Update(e);
            if (GetComponent() != null)
            {
                GetComponent().Update(e);
            }
        }

        private void InitializeAxes()
        {
            this.axisX = new Vector3(1, 0, 0);
            this.axisY = new Vector3(0, 1, 0);
            this.axisZ = new Vector3(0, 0, 1);
        }

        private void UpdateAspect()
        {
            this.primaryTexture = this.PrimaryTexture;
            this.secondaryTexture = this.SecondaryTexture;
            // Each component comes from one texture, computed from its height over its width with
            // the same constants. A zero width makes that component infinite.
            this.aspectScale = new Vector2(
               this.primaryTexture.Height / 96.0f * 533.333333f / this.primaryTexture.Width,
               this.secondaryTexture.Height / 96.0f * 533.333333f / this.secondaryTexture.Width
            );
            // Only when Y exceeds 1 are both components divided by Y, which keeps their ratio. For
            // example, (0.5, 2) becomes (0.25, 1); a Y of 1 or less is left as it is.
            if (this.aspectScale.Y > 1.0f){
                this.aspectScale /= this.aspectScale.Y;
            }
            this.UpdateVertices();
        }

        private void BuildMatrices()
        {
            // XNA multiplies row vectors, so the translation is applied first and then the scale.
            // The point (0.5, 0.5, z) goes to (-0.5, -0.5, z) and then to (-1, -1, 0), and every z
            // is flattened to 0.
            this.clipMatrix = Matrix.CreateTranslation(new Vector3(-1, -1, 0))
               * Matrix.CreateScale(new Vector3(2.0f, 2.0f, 0.0f));
            // Unit scale and zero rotations make this matrix the same as a translation by
            // this.translation.
            this.worldMatrix = Matrix.CreateScale(new Vector3(1, 1, 1))
               * Matrix.CreateRotationX(0)
               * Matrix.CreateRotationY(0.0f)
               * Matrix.CreateRotationZ(0)
               * Matrix.CreateTranslation(this.translation);
            // The camera sits at z = 540 looking at the origin with Y up. It uses a quarter-pi
            // field of view, the viewport's aspect ratio, and near and far planes of 1 and 1000.
            this.viewProjection = Matrix.CreateLookAt(
                  new Vector3(0, 0, 540),
                  new Vector3(0, 0, 0),
                  new Vector3(0, 1, 0)
               ) * Matrix.CreatePerspectiveFieldOfView(3.14159f / 4, this.CreationContext.Game.GraphicsDevice.Viewport.AspectRatio, 1, 1000);
            // The world matrix comes first in the product, so vertices are placed in the world
            // before the view and projection are applied.
            this.worldViewProjection = this.worldMatrix * this.viewProjection;
        }

        private void ProjectAxes()
        {
            this.projectedX = this.ProjectAxis(this.axisX);
            this.projectedY = this.ProjectAxis(this.axisY);
            this.projectedZ = this.ProjectAxis(this.axisZ);
        }

        private void Commit()
        {
        }

        private void DrawAxisMarker()
        {
            // The origin is projected with the combined matrix built in BuildMatrices, so
            // ApplyTransform has to run before this.
            this.projectedOrigin = this.ProjectOrigin(this.worldViewProjection);
            Debugging.DebugDraw.DrawPoint(
               Core.GraphicsHelper.GetDevice(),
               0x0000FF,
               this.projectedY,
               Math.Min(this.projectedY.Y, this.projectedOrigin.Z)
            );
        }
    }
}
