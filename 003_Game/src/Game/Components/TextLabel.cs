/*
 * A drawable XNA game component for a text label whose only computed state is two static
 * three-entry float tables, built once by the static constructor before the type is first used.
 * Each getter shown returns a zero, null or freshly constructed default, and the setters and the
 * load, unload and draw overrides have empty bodies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SteropesPipelineRuntime;

namespace Game.Components
{
    class TextLabel : DrawableGameComponent
    {
        /// <summary>
        /// Holds -1, -0.5 and 0 at indices 0 to 2, and is shared by every instance.
        /// </summary>
        private static float[] alignFactors;
        /// <summary>
        /// Mirror of alignFactors: index i here equals index 2 - i there, giving 0, -0.5 and -1.
        /// </summary>
        private static float[] reverseAlignFactors;
        
        static TextLabel()
        {
            // Elements left unassigned keep the float default of 0, which is how index 2 here and
            // index 0 of the second array become 0.
            float[] first = new float[3];
            first[0] = -1f;
            first[1] = -0.5f;
            alignFactors = first;
            float[] second = new float[3];
            second[1] = -0.5f;
            second[2] = -1f;
            reverseAlignFactors = second;
        }
        
        /// <summary>
        /// Passing game to the base constructor binds the component to that game instance.
        /// </summary>
        public TextLabel(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
        }
        
        public Anchor GetPlacement()
        {
            return new Anchor();
        }
        
        public void SetPlacement(Anchor e)
        {
        }
        
        public Margins GetMargin()
        {
            return new Margins();
        }
        
        public void SetMargin(Margins e)
        {
        }
        
        public virtual float Alpha
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }
        
        public SteropesPipelineRuntime.Font GetLabelFont()
        {
            return null;
        }
        
        public float GetLineSpacing()
        {
            return default(float);
        }
        
        public float GetWidth()
        {
            return default(float);
        }
        
        public virtual string GetLabelText()
        {
            return default(string);
        }
        
        public virtual void SetLabelText(string e)
        {
        }
        
        public Vector3 GetPosition()
        {
            return new Vector3();
        }
        
        public void SetPosition(Vector3 e)
        {
        }
        
        public string GetTitle()
        {
            return default(string);
        }
        
        public void SetTitle(string e)
        {
        }
        
        protected override void LoadContent()
        {
        }
        
        protected override void UnloadContent()
        {
        }
        
        public float MeasureWidth(string e)
        {
            return default(float);
        }
        
        public virtual void SetText(string e)
        {
        }
        
        public override void Draw(GameTime e)
        {
        }
    }
}
