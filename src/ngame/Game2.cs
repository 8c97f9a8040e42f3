/*
 * Runs the XNA game loop for a 3D scene of two ships whose state lives in the static xnaaplikace
 * class. Initialize builds the camera, the mouse helper and a lit vertex-colour effect, and asks
 * for four-sample antialiasing; LoadContent then fills xnaaplikace from content. Each Update turns
 * mouse and keyboard input into camera moves, ship selection and dragging, pausing and exit, then
 * moves both ships unless paused. Draw renders the 3D scene with the camera's matrices and then
 * overlays sprites and text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using bribevik;


namespace ngame
{
    public class Game2 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Toggled by the P key; while true, Update skips both pohyb calls, but camera and mouse
        /// input still work.
        /// </summary>
        bool pause = false;
        GraphicsDeviceManager graphics;
        xnakamera kamera;
        xnamouse mmouse;
        SpriteBatch spriteBatch;
        SpriteFont font;
        BasicEffect beffect;
        ContentManager content;
        private float aspectRatio;
        /// <summary>
        /// Tick count of the last pause toggle, used to debounce the P key.
        /// </summary>
        private long lastgametime = 0;
        xnaarraylist amodel = new xnaarraylist();

        /// <summary>
        /// Set when a left click hits aship1 and cleared when the left button is up; while set,
        /// wheel and left-drag input go to aship1.kursorposun instead of zooming the camera.
        /// </summary>
        bool clickfleet = false; 
        /// <summary>
        /// ScrollWheelValue is cumulative, so the wheel counts as moved whenever it differs from
        /// this stored value.
        /// </summary>
        int lastwheel = 0;



        public Game2()
        {
            graphics = new GraphicsDeviceManager(this);
            content = new ContentManager(Services);
            aspectRatio = GraphicsDeviceManager.DefaultBackBufferWidth / (float)GraphicsDeviceManager.DefaultBackBufferHeight;
            graphics.PreferredBackBufferHeight = 768; 
            graphics.PreferredBackBufferWidth = 1024;
            graphics.IsFullScreen = true;
        }
        protected override void Initialize()
        {
            kamera = new xnakamera(GraphicsDevice, new Vector3(17, 14, 14));
            IsMouseVisible = true;
            mmouse = new xnamouse(GraphicsDevice.Viewport, kamera);
            beffect = new BasicEffect(GraphicsDevice, null);
            beffect.Alpha = 1.0f;
            beffect.VertexColorEnabled = true;
            beffect.EnableDefaultLighting();
            beffect.AmbientLightColor = new Vector3(1, 1, 1);
            MultiSampleType mstype = MultiSampleType.FourSamples;
            graphics.PreferMultiSampling = true; 
            GraphicsDevice.PresentationParameters.MultiSampleType = mstype;
            GraphicsDevice.RenderState.MultiSampleAntiAlias = true;
            GraphicsDevice.RenderState.DepthBufferEnable = true;
            int levels;
            // Quality levels are queried for four-sample antialiasing; the highest valid quality
            // is levels - 1. Without four samples the device gets no multisampling.
            if (GraphicsAdapter.DefaultAdapter.CheckDeviceMultiSampleType(DeviceType.Hardware,graphics.GraphicsDevice.DisplayMode.Format,false, mstype, out levels))
                GraphicsDevice.PresentationParameters.MultiSampleQuality = (levels - 1);
            else
                GraphicsDevice.PresentationParameters.MultiSampleType = MultiSampleType.None;
            // Commits the multisampling settings above; base.Initialize comes after it, so
            // LoadContent runs on the configured device.
            graphics.ApplyChanges();
            base.Initialize();
        }
        protected override void LoadContent()
        {
            // The skybox and xnaaplikace content load through the private content manager, which
            // UnloadContent releases; the font loads through the game's built-in Content and is
            // not released there.
            xnaaplikace.skybox = new xnaskybox("skybox", content);
            xnaaplikace.nactiarrlist(content, kamera, GraphicsDevice);
            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("font/mujfont");
        }
        protected override void UnloadContent()
        {
            content.Unload();
        }
        protected override void Update(GameTime gameTime)
        {
            xnaaplikace.gametime = gameTime;
            kamera.pohled();
            Point prusun;
            prusun = mmouse.update();
            if (Mouse.GetState().RightButton == ButtonState.Pressed)
            {
                // A right-drag rotates the camera by 0.01 per unit of prusun, with Y inverted: a
                // prusun of (20, -10) gives Rotate(0.2, 0.1).
                kamera.Rotate(0.01f * prusun.X, -0.01f*prusun.Y );
                Window.Title = (kamera.position).ToString();
            }
            if (Mouse.GetState().ScrollWheelValue != lastwheel)
            {
                lastwheel = Mouse.GetState().ScrollWheelValue;
                if (!clickfleet)
                {
                    kamera.Zoom(mmouse.kolecko());
                }
                else
                {
                    xnaaplikace.aship1.kursorposun(mmouse);
                }
            }

            if (Mouse.GetState().LeftButton == ButtonState.Pressed)
            {
                Ray mray = mmouse.GetMouseRay(GraphicsDevice.Viewport,kamera);
                // A new selection is tried only when nothing is held. aship2 is tested first, and
                // aship1 only if aship2 misses; a hit on aship2 clears aship1's click state and
                // leaves clickfleet false.
                if (!clickfleet)
                {
                    xnaaplikace.aship1.clickdelete();
                     if (!(xnaaplikace.aship2.RayIntersectsModeclickonly(mray, mmouse, GraphicsDevice.Viewport, kamera)))
                    {
                        if (xnaaplikace.aship1.RayIntersectsModel(mray, mmouse, GraphicsDevice.Viewport, kamera))
                        {
                            clickfleet = true;
                        }
                    }
                    else
                    {
                        xnaaplikace.aship1.clickdelete();
                    }
                }
                else
                {
                    // While aship1 is held, every frame with the button down passes the mouse to
                    // kursorposun.
                    xnaaplikace.aship1.kursorposun(mmouse);
                }
            }
            // Runs on every frame the button is up, not only on the frame it is released, so
            // cilnacti is called again and again while the mouse is idle.
            if (Mouse.GetState().LeftButton == ButtonState.Released)
            {
                xnaaplikace.aship1.cilnacti();
                clickfleet = false;
            }


             if (Keyboard.GetState().IsKeyDown(Keys.P)) // pause
             {
                 // TimeSpan ticks are 100 ns, so 7,000,000 ticks is 0.7 s; holding P toggles pause
                 // at most once per 0.7 s instead of on every frame.
                 if ((gameTime.TotalGameTime.Ticks - this.lastgametime) > 7000000)
                 {
                     if (pause) pause = false; else pause = true;
                     lastgametime = gameTime.TotalGameTime.Ticks;
                 }
             }


                if (Keyboard.GetState().IsKeyDown(Keys.C))
                {
                    kamera.centrum();
                }
                if (Keyboard.GetState().IsKeyDown(Keys.S))
                {
                    Vector3 cil_pozice = xnaaplikace.clickposition();
                    // A zero-length position leaves the camera target unchanged; otherwise the
                    // target is placed 2 units toward negative X from that position.
                    if (cil_pozice.Length() > 0)
                    {
                        cil_pozice.X = (cil_pozice.X - 2);
                        kamera.target = cil_pozice;
                    }
                }
                if (Keyboard.GetState().IsKeyDown(Keys.Up))
                {
                }
                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) this.Exit();
            if (!pause) {
            
            // Each ship gets references to both ships, so each pohyb call can read the other ship.
            xnaaplikace.aship1.pohyb(kamera, GraphicsDevice, xnaaplikace.aship1, xnaaplikace.aship2);
            xnaaplikace.aship2.pohyb(kamera, GraphicsDevice, xnaaplikace.aship1, xnaaplikace.aship2);

            }


            if (xnaaplikace.konec()) this.Exit();
            
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(new Color(7, 17, 27));
            beffect.View = kamera.View;
            beffect.Projection = kamera.Projection;
            xnaaplikace.kresli(kamera, GraphicsDevice, beffect);
            // SaveStateMode.SaveState restores the device render state after End, so sprite
            // drawing does not leave depth or blend settings changed for the next frame's 3D pass.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
            xnaaplikace.kreslisprite(spriteBatch, font);
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
