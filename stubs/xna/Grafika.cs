// Stand-in for XNA 3.1 (not served here): the device and renderer draw nothing; the window shows the clear colour.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    public struct Color
    {
        public byte R, G, B, A;
        public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }
        public Color(byte r, byte g, byte b, byte a) { R = r; G = g; B = b; A = a; }
        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color Green { get { return new Color(0, 128, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color YellowGreen { get { return new Color(154, 205, 50); } }
    }

    public struct Viewport
    {
        // the whole window: X and Y 0, depth 0 to 1
        internal int Width, Height;

        public float AspectRatio { get { return Width != 0 && Height != 0 ? (float)Width / Height : 0f; } }

        public Vector3 Project(Vector3 source, Matrix projection, Matrix view, Matrix world)
        {
            Vector3 v = prevod(source, world * view * projection);
            return new Vector3((v.X + 1) * 0.5f * Width, (-v.Y + 1) * 0.5f * Height, v.Z);
        }

        public Vector3 Unproject(Vector3 source, Matrix projection, Matrix view, Matrix world)
        {
            System.Numerics.Matrix4x4 inv;
            System.Numerics.Matrix4x4.Invert((world * view * projection).m, out inv);
            Vector3 v = new Vector3(source.X / Width * 2 - 1, -(source.Y / Height * 2 - 1), source.Z);
            return prevod(v, new Matrix(inv));
        }

        // transform with the perspective divide
        private static Vector3 prevod(Vector3 v, Matrix m)
        {
            System.Numerics.Vector4 r = System.Numerics.Vector4.Transform(new System.Numerics.Vector4(v.X, v.Y, v.Z, 1), m.m);
            return new Vector3(r.X / r.W, r.Y / r.W, r.Z / r.W);
        }
    }

    public class GraphicsDevice
    {
        private Form okno;
        internal GraphicsDevice(Form okno) { this.okno = okno; }

        public Viewport Viewport { get; internal set; }
        public VertexDeclaration VertexDeclaration { get; set; }
        public PresentationParameters PresentationParameters { get; } = new PresentationParameters();
        public RenderState RenderState { get; } = new RenderState();
        public DisplayMode DisplayMode { get; } = new DisplayMode();

        public void Clear(Color c)
        {
            // Alpha is dropped, so the form always gets an opaque colour, whereas XNA clears every
            // channel of the back buffer, alpha included.
            System.Drawing.Color barva = System.Drawing.Color.FromArgb(c.R, c.G, c.B);
            if (okno.BackColor != barva) okno.BackColor = barva;
        }

        public void DrawUserPrimitives<T>(PrimitiveType typ, T[] data, int od, int pocet) where T : struct { }
    }

    public class PresentationParameters
    {
        public MultiSampleType MultiSampleType { get; set; }
        public int MultiSampleQuality { get; set; }
    }

    public class RenderState
    {
        public bool MultiSampleAntiAlias { get; set; }
        public bool DepthBufferEnable { get; set; }
    }

    public class DisplayMode
    {
        /// <summary>
        /// A fixed value in this stub; XNA reports the format of the adapter's current display
        /// mode.
        /// </summary>
        public SurfaceFormat Format { get { return SurfaceFormat.Color; } }
    }

    public class GraphicsAdapter
    {
        public static GraphicsAdapter DefaultAdapter { get; } = new GraphicsAdapter();
        // the stand-in draws nothing, so every multisample type has its one quality level
        public bool CheckDeviceMultiSampleType(DeviceType typ, SurfaceFormat format, bool fullscreen, MultiSampleType ms, out int qualityLevels)
        {
            qualityLevels = 1;
            return true;
        }
    }

    public enum SurfaceFormat { Color = 1 }
    public enum DeviceType { Hardware = 1 }
    public enum MultiSampleType { None = 0, FourSamples = 4 }
    public enum PrimitiveType { PointList = 1, LineStrip = 3 }
    public enum SpriteBlendMode { AlphaBlend = 1 }
    public enum SpriteSortMode { Deferred = 1 }
    public enum SaveStateMode { SaveState = 1 }
    public enum SpriteEffects { None = 0 }

    public class Effect
    {
        public EffectTechnique CurrentTechnique { get; } = new EffectTechnique();
        public void Begin() { }
        public void End() { }
    }

    public class EffectTechnique
    {
        public EffectPass[] Passes { get; } = { new EffectPass() };
    }

    public class EffectPass
    {
        public void Begin() { }
        public void End() { }
    }

    public class EffectPool { }

    public class BasicEffect : Effect
    {
        public BasicEffect(GraphicsDevice device, EffectPool pool) { }
        public float Alpha { get; set; }
        public bool VertexColorEnabled { get; set; }
        public Vector3 AmbientLightColor { get; set; }
        public Matrix World { get; set; } = Matrix.Identity;
        public Matrix View { get; set; } = Matrix.Identity;
        public Matrix Projection { get; set; } = Matrix.Identity;
        /// <summary>
        /// Does nothing in this stub; XNA's version turns lighting on and sets its standard three
        /// directional lights and ambient colour, overwriting AmbientLightColor.
        /// </summary>
        public void EnableDefaultLighting() { }
    }

    public struct VertexPositionColor
    {
        public Vector3 Position;
        public Color Color;
        /// <summary>
        /// Two default, empty elements in this stub; XNA's array describes the position and colour
        /// layout of the vertex.
        /// </summary>
        public static readonly VertexElement[] VertexElements = new VertexElement[2];
    }

    public struct VertexElement { }

    public class VertexDeclaration : IDisposable
    {
        public VertexDeclaration(GraphicsDevice device, VertexElement[] elements) { }
        public void Dispose() { }
    }

    // the placeholder model from ContentManager: one bone, one mesh with a unit bounding sphere
    public class Model
    {
        public List<ModelBone> Bones { get; } = new List<ModelBone> { new ModelBone() };
        public List<ModelMesh> Meshes { get; } = new List<ModelMesh>();
        internal Model(GraphicsDevice device) { Meshes.Add(new ModelMesh(Bones[0], new BasicEffect(device, null))); }

        /// <summary>
        /// Every bone gets the identity here, whereas XNA combines each bone's own transform with
        /// those of its ancestors.
        /// </summary>
        public void CopyAbsoluteBoneTransformsTo(Matrix[] transforms)
        {
            for (int i = 0; i < Bones.Count; i++)
                transforms[i] = Matrix.Identity;
        }
    }

    public class ModelBone
    {
        public int Index { get; }
    }

    public class ModelMesh
    {
        internal ModelMesh(ModelBone bone, Effect effect) { ParentBone = bone; Effects.Add(effect); }
        public BoundingSphere BoundingSphere { get; } = new BoundingSphere(new Vector3(0, 0, 0), 1);
        public List<Effect> Effects { get; } = new List<Effect>();
        public ModelBone ParentBone { get; }
        public void Draw() { }
    }

    public class Texture2D { internal Texture2D() { } }

    public class SpriteFont { internal SpriteFont() { } }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice device) { }
        public void Begin(SpriteBlendMode blend, SpriteSortMode sort, SaveStateMode state) { }
        public void End() { }
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth) { }
        public void DrawString(SpriteFont font, string text, Vector2 position, Color color) { }
    }
}
