/*
 * Runs the game loop for a scene of ship models. Initialize builds the camera, the mouse helper
 * and a vertex-colored BasicEffect and sets up multisampling, and LoadContent fills the static
 * xnaaplikace state. Each Update turns mouse input into camera rotation, zoom and selection,
 * handles the pause, recenter, target and exit keys, and moves the scene unless paused. clickfleet
 * carries a drag across frames until the left button is released. Draw renders the 3D scene with
 * the camera's matrices, then sprite text on top.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using bribevik;


namespace ngame
{
    public class Game1pohled : Microsoft.Xna.Framework.Game
    {
        
        GraphicsDeviceManager graphics;

        private xnakamera kamera;
        private xnamouse mmouse;
        private SpriteBatch spriteBatch;
        private SpriteFont font;
        private BasicEffect beffect;
        private ContentManager content;
        private float aspectRatio;
        private Boolean pause=false;
        /// <summary>
        /// Tick count of the last pause toggle, used to space out toggles while P is held.
        /// </summary>
        private long lastgametime=0;
        xnaarraylist amodel = new xnaarraylist();
        /// <summary>
        /// True while a left press that started on an aship1 model is held; the wheel and the left
        /// button then move the aship1 cursor instead of zooming or picking.
        /// </summary>
        Boolean clickfleet = false;
        /// <summary>
        /// Cumulative wheel value at the last change, compared each frame to detect wheel movement.
        /// </summary>
        int lastwheel = 0;

        public Game1pohled()
        {
            graphics = new GraphicsDeviceManager(this);
            // A second manager beside the game's own Content: the skybox and models load through
            // it and UnloadContent unloads only it, while the font loads through Content.
            content = new ContentManager(Services);
            aspectRatio = GraphicsDeviceManager.DefaultBackBufferWidth / (float)GraphicsDeviceManager.DefaultBackBufferHeight;
            graphics.PreferredBackBufferHeight = 768;
            graphics.PreferredBackBufferWidth = 1024;
            graphics.IsFullScreen = false;

        }

        protected override void Initialize()
        {
            // GraphicsDevice is available from Initialize onward; the mouse helper is given this
            // same camera.
            kamera = new xnakamera(GraphicsDevice,new Vector3(17, 14, 14));
            IsMouseVisible = true;
            mmouse = new xnamouse(GraphicsDevice.Viewport, kamera);
            beffect = new BasicEffect(GraphicsDevice, null);
            beffect.Alpha = 1;
            beffect.VertexColorEnabled = true;
            beffect.EnableDefaultLighting();
            beffect.AmbientLightColor = new Vector3(1, 1, 1);
            MultiSampleType ms = MultiSampleType.FourSamples;
            graphics.PreferMultiSampling = true;
            graphics.GraphicsDevice.PresentationParameters.MultiSampleType = ms;
            graphics.GraphicsDevice.RenderState.MultiSampleAntiAlias = true;
            graphics.GraphicsDevice.RenderState.DepthBufferEnable = true;
            int qval;
            // Valid quality levels run from 0 to qval-1, so the highest is used; without four
            // samples the device gets no multisampling.
            if (GraphicsAdapter.DefaultAdapter.CheckDeviceMultiSampleType(DeviceType.Hardware, graphics.GraphicsDevice.DisplayMode.Format,
            false, ms, out qval))
                graphics.GraphicsDevice.PresentationParameters.MultiSampleQuality = qval - 1;
            else
                graphics.GraphicsDevice.PresentationParameters.MultiSampleType = MultiSampleType.None;


            graphics.ApplyChanges();
            
            base.Initialize();
        }

        protected override void LoadContent()
        {
            xnaaplikace.skybox = new xnaskybox("skybox",content);
            xnaaplikace.nactiarrlist(content,kamera,GraphicsDevice);
            
             spriteBatch = new SpriteBatch(GraphicsDevice);
              font = Content.Load<SpriteFont>("font/mujfont"); 
        }
       
        protected override void UnloadContent()
        {
            content.Unload();
        }


        protected override void Update(GameTime gameTime)
        {
            // Recomputing first applies any target the S key set on the previous frame.
            kamera.pohled();
            Point dp = mmouse.update();
           
            #region zoom kamera
            if (Mouse.GetState().RightButton == ButtonState.Pressed)
            {
                // Rotation is 0.01 radian per unit of dp, with Y negated: dp (10, -5) adds 0.1 to
                // hRotation and 0.05 to vRotation.
                kamera.Rotate(0.01f * dp.X, 0.01f * -dp.Y);
                Window.Title = kamera.position.ToString();
            }

            // Runs when the wheel value has changed since the last frame; kolecko supplies the
            // zoom step.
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
            #endregion
            Ray raya;
            if (Mouse.GetState().LeftButton == ButtonState.Pressed)
            {

               raya = mmouse.GetMouseRay(GraphicsDevice.Viewport, kamera);
            // Cursors of aship1 are cleared first. A hit on aship2 blocks selection; otherwise a
            // hit on aship1 starts a drag, and later frames of the same press only move the
            // cursor.
            if (!clickfleet)
            {
                xnaaplikace.aship1.clickdelete();
                if (!xnaaplikace.aship2.RayIntersectsModeclickonly(raya, mmouse, GraphicsDevice.Viewport, kamera))
                {
                    if (xnaaplikace.aship1.RayIntersectsModel(raya, mmouse, GraphicsDevice.Viewport, kamera))

                    {
                        clickfleet = true;

                    }
                }
                else
                {
                    xnaaplikace.aship1.clickdelete();
                }
            }
                    else {xnaaplikace.aship1.kursorposun(mmouse);}
            } 
            #region mouse clickdone tu jiz je kurzor
            if (Mouse.GetState().LeftButton == ButtonState.Released)
            {
                // Runs on every frame the button is up, not only on the release frame, so cilnacti
                // is called again on each idle frame.
                xnaaplikace.aship1.cilnacti();
                clickfleet = false;
            }
            #endregion

            if (Keyboard.GetState().IsKeyDown(Keys.P))
            {
                // A tick is 100 ns, so 7000000 ticks is 0.7 s, and holding P toggles pause at most
                // once per 0.7 s.
                if (gameTime.TotalGameTime.Ticks - lastgametime > 7000000L)
                {
                    if (pause == true) pause = false; else pause = true;
                     lastgametime = gameTime.TotalGameTime.Ticks;
                }
            } 
           
            if (Keyboard.GetState().IsKeyDown(Keys.C))
            {
                kamera.centrum();
            }
           
            if (Keyboard.GetState().IsKeyDown(Keys.S))
            {
                Vector3 tar=xnaaplikace.clickposition();
            // A zero-length result counts as no click position and leaves the target unchanged;
            // otherwise the target is set 2 units lower on X.
            if (tar.Length()>0)
            {
             tar.X = tar.X - 2;
             kamera.target = tar;
             }
            }
            if (Keyboard.GetState().IsKeyDown(Keys.Up))
            {
            }
            

                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                    this.Exit();
                // Pause stops only xnaaplikace.pohyb; the camera and input handling keep running.
                if (!pause)
                {
                    xnaaplikace.pohyb(kamera, GraphicsDevice);

                }
                if (Keyboard.GetState().IsKeyDown(Keys.E) || Keyboard.GetState().IsKeyDown(Keys.Escape))
                    Exit();

            base.Update(gameTime);
           
        }

        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(new Color(7, 17, 27));
            // The matrices are refreshed every frame, so camera changes made in Update show at
            // once.
            beffect.View =kamera.View;
            beffect.Projection = kamera.Projection;
            beffect.EnableDefaultLighting();
            beffect.AmbientLightColor = new Vector3(1, 1, 1);
           
            xnaaplikace.kresli(kamera, GraphicsDevice, beffect);
           
            
            // SaveState restores the device states the sprite batch changes, such as depth
            // testing, so the next frame's 3D pass starts with them.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
           
            xnaaplikace.kreslisprite(spriteBatch,font);
           
            spriteBatch.End();

            base.Draw(gameTime);
            
        }
    }
}
