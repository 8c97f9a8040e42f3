// Stand-in for XNA 3.1 (not served here): keyboard and mouse of the game window, content placeholders, empty imported namespaces.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState { Released = 0, Pressed = 1 }

    public enum Keys { Escape = 27, Up = 38, C = 67, E = 69, P = 80, S = 83 }

    public struct MouseState
    {
        public int X { get; internal set; }
        public int Y { get; internal set; }
        public int ScrollWheelValue { get; internal set; }
        public ButtonState LeftButton { get; internal set; }
        public ButtonState RightButton { get; internal set; }
    }

    public static class Mouse
    {
        // set by the window of the running game (GameWindow)
        internal static MouseState stav;
        internal static Form okno;
        public static MouseState GetState() { return stav; }

        public static void SetPosition(int x, int y)
        {
            Cursor.Position = okno.PointToScreen(new System.Drawing.Point(x, y));
            stav.X = x;
            stav.Y = y;
        }
    }

    public struct KeyboardState
    {
        private HashSet<Keys> stisknute;
        internal KeyboardState(HashSet<Keys> stisknute) { this.stisknute = new HashSet<Keys>(stisknute); }
        /// <summary>
        /// Unlike XNA, where a default KeyboardState reports no keys down, a default KeyboardState
        /// here holds no set, so IsKeyDown throws a NullReferenceException.
        /// </summary>
        public bool IsKeyDown(Keys key) { return stisknute.Contains(key); }
    }

    public static class Keyboard
    {
        internal static HashSet<Keys> stisknute = new HashSet<Keys>();
        // keys released since the last Update
        internal static HashSet<Keys> pustene = new HashSet<Keys>();
        public static KeyboardState GetState() { return new KeyboardState(stisknute); }

        internal static void pust()
        {
            stisknute.ExceptWith(pustene);
            pustene.Clear();
        }
    }

    // no game pad is connected: every button is released
    public struct GamePadButtons
    {
        public ButtonState Back { get; }
    }

    public struct GamePadState
    {
        public GamePadButtons Buttons { get; }
    }

    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex index) { return new GamePadState(); }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    ///   the art is missing: every asset is a blank placeholder, loaded once per name until Unload
    /// </summary>
    public class ContentManager
    {
        private IServiceProvider sluzby;
        private Dictionary<string, object> nactene = new Dictionary<string, object>();

        public ContentManager(IServiceProvider sluzby) { this.sluzby = sluzby; }

        public T Load<T>(string assetName)
        {
            string jmeno = assetName.Replace('\\', '/');
            object o;
            if (!nactene.TryGetValue(jmeno, out o))
            {
                if (typeof(T) == typeof(Model))
                    o = new Model(((GraphicsDeviceManager)sluzby.GetService(typeof(GraphicsDeviceManager))).GraphicsDevice);
                else if (typeof(T) == typeof(Texture2D))
                    o = new Texture2D();
                else
                    o = new SpriteFont();
                nactene[jmeno] = o;
            }
            // Any T other than Model or Texture2D gets a SpriteFont, so this cast throws
            // InvalidCastException for other types, whereas XNA reads the asset's type from its
            // file.
            return (T)o;
        }

        public void Unload() { nactene.Clear(); }
    }
}

namespace Microsoft.Xna.Framework.Audio { static class Nepouzito { } }
namespace Microsoft.Xna.Framework.Media { static class Nepouzito { } }
namespace Microsoft.Xna.Framework.GamerServices { static class Nepouzito { } }
