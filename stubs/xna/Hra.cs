// Stand-in for XNA 3.1 (not served here): the game loop on the calling thread, in a plain Windows Forms window.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ButtonState = Microsoft.Xna.Framework.Input.ButtonState;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex { One = 0 }

    public class GameTime
    {
        internal GameTime(TimeSpan celkem) { TotalGameTime = celkem; }
        /// <summary>
        /// Only the total game time is kept in this stub; XNA's GameTime also carries elapsed game
        /// time and the real-time values.
        /// </summary>
        public TimeSpan TotalGameTime { get; }
    }

    public class GameServiceContainer : IServiceProvider
    {
        internal Dictionary<Type, object> sluzby = new Dictionary<Type, object>();
        public object GetService(Type typ)
        {
            object o;
            sluzby.TryGetValue(typ, out o);
            return o;
        }
    }

    /// <summary>
    ///   okno hry; jeho klavesnice a mys jsou stav Keyboard a Mouse
    /// </summary>
    public class GameWindow
    {
        internal Form okno = new Form();

        internal GameWindow()
        {
            okno.StartPosition = FormStartPosition.CenterScreen;
            okno.MaximizeBox = false;
            okno.MouseMove += (s, e) => { Mouse.stav.X = e.X; Mouse.stav.Y = e.Y; };
            okno.MouseDown += (s, e) => tlacitko(e.Button, ButtonState.Pressed);
            okno.MouseUp += (s, e) => tlacitko(e.Button, ButtonState.Released);
            okno.MouseWheel += (s, e) => Mouse.stav.ScrollWheelValue += e.Delta;
            // XNA Keys have the values of the Windows key codes
            okno.KeyDown += (s, e) => { Keyboard.stisknute.Add((Keys)(int)e.KeyCode); Keyboard.pustene.Remove((Keys)(int)e.KeyCode); };
            // a released key stays down until the next Update has seen it, so a short tap is not lost
            okno.KeyUp += (s, e) => Keyboard.pustene.Add((Keys)(int)e.KeyCode);
            okno.Deactivate += (s, e) => { Keyboard.stisknute.Clear(); Keyboard.pustene.Clear(); };
        }

        private static void tlacitko(MouseButtons b, ButtonState stav)
        {
            if (b == MouseButtons.Left) Mouse.stav.LeftButton = stav;
            if (b == MouseButtons.Right) Mouse.stav.RightButton = stav;
        }

        public string Title { get { return okno.Text; } set { okno.Text = value; } }
    }

    public class GraphicsDeviceManager
    {
        public static readonly int DefaultBackBufferWidth = 800;
        public static readonly int DefaultBackBufferHeight = 600;
        private Game game;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            game.graphics = this;
            // Registered under its own class only; XNA also registers it as IGraphicsDeviceService
            // and IGraphicsDeviceManager, so asking Services for either interface gives null here.
            game.Services.sluzby[typeof(GraphicsDeviceManager)] = this;
        }

        public int PreferredBackBufferWidth { get; set; } = DefaultBackBufferWidth;
        public int PreferredBackBufferHeight { get; set; } = DefaultBackBufferHeight;
        public bool IsFullScreen { get; set; }
        /// <summary>
        /// Never read in this stub; in XNA it asks for a multisampled back buffer when the device
        /// is created.
        /// </summary>
        public bool PreferMultiSampling { get; set; }
        public GraphicsDevice GraphicsDevice { get; internal set; }

        // the back buffer is the client area of the window; full screen is a window without border
        public void ApplyChanges()
        {
            Form okno = game.Window.okno;
            okno.FormBorderStyle = IsFullScreen ? FormBorderStyle.None : FormBorderStyle.FixedSingle;
            okno.ClientSize = new System.Drawing.Size(PreferredBackBufferWidth, PreferredBackBufferHeight);
            GraphicsDevice.Viewport = new Viewport { Width = PreferredBackBufferWidth, Height = PreferredBackBufferHeight };
        }
    }

    public class Game : IDisposable
    {
        internal GraphicsDeviceManager graphics;
        private bool konec;
        private bool mysviditelna;
        private static readonly TimeSpan krok = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        public Game()
        {
            Content = new ContentManager(Services);
            Window.Title = GetType().Name;
        }

        public GameServiceContainer Services { get; } = new GameServiceContainer();
        public ContentManager Content { get; }
        public GameWindow Window { get; } = new GameWindow();
        public GraphicsDevice GraphicsDevice { get { return graphics.GraphicsDevice; } }

        public bool IsMouseVisible
        {
            get { return mysviditelna; }
            set
            {
                if (value != mysviditelna && Window.okno.Visible)
                    if (value) Cursor.Show(); else Cursor.Hide();
                mysviditelna = value;
            }
        }

        public void Exit() { konec = true; }

        /// <summary>
        ///   herni smycka: Initialize, pak Update a Draw po 1/60 s herniho casu, dokud Exit nebo zavreni okna
        /// </summary>
        public void Run()
        {
            Form okno = Window.okno;
            Mouse.okno = okno;
            okno.FormClosed += (s, e) => konec = true;
            Keyboard.stisknute.Clear();
            Keyboard.pustene.Clear();
            Mouse.stav.LeftButton = Mouse.stav.RightButton = ButtonState.Released;
            graphics.GraphicsDevice = new GraphicsDevice(okno);
            graphics.ApplyChanges();
            okno.Show();
            if (!mysviditelna) Cursor.Hide();
            Initialize();

            TimeSpan cas = TimeSpan.Zero;
            Stopwatch hodiny = Stopwatch.StartNew();
            while (true)
            {
                Application.DoEvents();
                if (konec) break;
                cas += krok;
                GameTime gametime = new GameTime(cas);
                Update(gametime);
                Keyboard.pust();
                Draw(gametime);
                // When the loop is behind, it skips the sleep. Unlike XNA's fixed time step, it
                // runs no extra Updates to catch up, so game time falls behind the clock on slow
                // frames.
                int cekej = (int)(cas - hodiny.Elapsed).TotalMilliseconds;
                if (cekej > 0) Thread.Sleep(cekej);
            }
            UnloadContent();
            if (!mysviditelna) Cursor.Show();
            if (!okno.IsDisposed) okno.Close();
        }

        protected virtual void Initialize() { LoadContent(); }
        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        protected virtual void Update(GameTime gameTime) { }
        protected virtual void Draw(GameTime gameTime) { }

        public void Dispose() { Window.okno.Dispose(); }
    }
}
