/*
 * Builds one matrix that combines a look-at view with an orthographic projection, shaped by the
 * current viewport's aspect ratio. Setting scale, rotation, depth, position, origin or target
 * stores the value and calls OnRefresh. OnRefresh re-reads the viewport from the override, then
 * the graphics device, then a default, and then calls OnReset, which rebuilds _Matrix. Initialize
 * runs this refresh once before base initialization, so the matrix is built from whatever was set
 * before.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MatrixComponents {
	class MatrixComponent : GameComponents.ComponentBase {
		private Viewport? _ViewportOverride = null;
		private Viewport _Viewport;
		private float _Scale;
		private float _Rotation;
		private float _Depth;
		private Vector3 _Position;
		private Vector3 _Origin;
		private Vector3 _Target;
		protected Matrix _Matrix = Matrix.Identity;

		public MatrixComponent(Game game) : base(game) { }

		public Viewport? GetViewportOverride() { return _ViewportOverride; }
		/// <summary>
		/// This only stores the override; it is used at the next refresh, because this setter does
		/// not rebuild the matrix itself.
		/// </summary>
		public void SetViewportOverride(Viewport? value) { _ViewportOverride = value; }
		public Viewport GetViewport() { return _Viewport; }
		public float GetScale() { return _Scale; }
		public void SetScale(float e) { _Scale = e; OnRefresh(); }
		public float GetRotation() { return _Rotation; }
		public void SetRotation(float e) { _Rotation = e; OnRefresh(); }
		public float GetDepth() { return _Depth; }
		public void SetDepth(float e) { _Depth = e; OnRefresh(); }
		public Vector3 GetPosition() { return _Position; }
		public void SetPosition(Vector3 e) { _Position = e; OnRefresh(); }
		public Vector3 GetOrigin() { return _Origin; }
		public void SetOrigin(Vector3 e) { _Origin = e; OnRefresh(); }
		public Vector3 GetTarget() { return _Target; }
		public void SetTarget(Vector3 e) { _Target = e; OnRefresh(); }
		public float GetAlpha() { return _Viewport.AspectRatio; }

		private void OnViewportChanged(object sender, EventArgs e) {
			OnRefresh();
		}

		public override void Initialize() {
			OnRefresh();
			base.Initialize();
		}

		protected virtual void OnRefresh() {
			_Viewport = _ViewportOverride ?? Game.GraphicsDevice?.Viewport ?? default(Viewport);
			OnReset();
		}

		protected virtual void OnReset() {
			var aspect = GetAlpha();
			var position = _Position + _Origin;
			var target = _Target + _Origin;
			var viewMatrix = Matrix.CreateLookAt(position, target, Vector3.Up);
			// The width is scale times aspect ratio. For example, scale 2 on a 1280x720 viewport
			// gives a view about 3.56 wide and 2 high, with the near plane at 0 and the far plane
			// at depth.
			var projectionMatrix = Matrix.CreateOrthographic(_Scale * aspect, _Scale, 0f, _Depth);
			_Matrix = Matrix.Multiply(viewMatrix, projectionMatrix);
		}
	}
}
