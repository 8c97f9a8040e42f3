using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bribevik;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// The 3D side: the "3D" view of a fleet (J20), the 3D space battle (J23) and its click-select.
    /// </summary>
    [Collection("hra")]
    public class XnaTests
    {
        [Fact]
        public void TlacitkoPohledOteviraOknoFlotilyAKlavesaEHoZavre()
        {
            Hra.nova();
            cfleet fleet = (cfleet)Hra.hrac(0).afleet[0];
            // as panel_radar.b3dpohled_Click
            caplikace.deletetemp();
            string res = fleet.xmlfor3D();
            Thread t = new Thread(new GameRunner().runXNApohled) { IsBackground = true };
            t.Start();

            // the key E pressed in the window of the view, on the window's own thread
            klavesy(System.Windows.Forms.Keys.E);

            Assert.True(t.Join(30000), "the 3D view did not close on E");
            Assert.Equal(3, xnaaplikace.aship1.Count);
            fleet.xmlfor3Dafter(res);
            Assert.Equal(3, fleet.aship.Count);
        }

        /// <summary>
        /// the keys pressed in the window of a running view, on the window's own thread
        /// </summary>
        static void klavesy(params System.Windows.Forms.Keys[] k)
        {
            Form okno = null;
            for (int i = 0; i < 200 && okno == null; i++)
            {
                Thread.Sleep(50);
                foreach (Form f in Application.OpenForms)
                    if (f.GetType() == typeof(Form) && f.IsHandleCreated) okno = f;
            }
            Assert.NotNull(okno);
            MethodInfo klavesa = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (System.Windows.Forms.Keys key in k)
                okno.BeginInvoke(new Action(() => klavesa.Invoke(okno, new object[] { new KeyEventArgs(key) })));
        }

        [Fact]
        public void KlavesaSBezVybraneLodeNechaCilKamery()
        {
            Hra.nova();
            caplikace.deletetemp();
            ((cfleet)Hra.hrac(0).afleet[0]).xmlfor3D();
            ngame.Game1pohled g = new ngame.Game1pohled();
            Thread t = new Thread(() => { using (g) g.Run(); }) { IsBackground = true };
            t.Start();
            // no ship is clicked: S leaves the camera on its target
            klavesy(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.E);
            Assert.True(t.Join(30000));
            Assert.Equal(new Vector3(0, 0, 1), ((xnakamera)Hra.clen(g, "kamera")).target);
        }

        [Fact]
        public void LookAtJakoMaticeSvetaNechaPosun()
        {
            Matrix svet = xnautilitywiki.LookAt(new Vector3(), new Vector3(1, 0, 0)) * Matrix.CreateTranslation(new Vector3(5, 0, 0));
            Assert.Equal(new Vector3(5, 0, 0), Vector3.Transform(new Vector3(), svet));
        }

        [Fact]
        public void LodPronasledujeCilPrimoZaSebou()
        {
            // the enemy lies straight behind the ship of fleet 2, along its Z axis
            xnaship[] l = Snimky.spust(20, new Vector3(0, 0, 0), new Vector3(0, 0, 20), 0, 100);
            Assert.True(l[1].position.Z < 19);
        }

        [Fact]
        public void LodeZniceneNavzajemZmiziZeSceny()
        {
            // the two ships kill each other with their first shots, no one fires at them later
            xnaship[] l = Snimky.spust(12, new Vector3(0, -2, 0), new Vector3(0, 2, 0), 10, 5);
            Assert.Equal(new Vector3(10000, 10000, 10000), l[0].position);
            Assert.Equal(new Vector3(10000, 10000, 10000), l[1].position);
        }

        /// <summary>
        /// a battle like Game2's, a ship in each fleet (range 5), for n Updates
        /// </summary>
        class Snimky : Game
        {
            int n, attack, damagemax;
            Vector3[] pozice;
            xnaship[] lode;

            Snimky() { new GraphicsDeviceManager(this); }

            public static xnaship[] spust(int n, Vector3 pozice1, Vector3 pozice2, int attack, int damagemax)
            {
                using (Snimky s = new Snimky { n = n, pozice = new[] { pozice1, pozice2 }, attack = attack, damagemax = damagemax })
                {
                    s.Run();
                    return s.lode;
                }
            }

            protected override void Update(GameTime gameTime)
            {
                xnaaplikace.gametime = gameTime;
                xnakamera kam = new xnakamera(GraphicsDevice, new Vector3(17, 14, 14));
                if (lode == null)
                    lode = new xnaship[] { lod(kam, 1), lod(kam, 2) };
                xnaarraylist a1 = new xnaarraylist { lode[0] }, a2 = new xnaarraylist { lode[1] };
                a1.index = 1;
                a2.index = 2;
                a1.pohyb(kam, GraphicsDevice, a1, a2);
                a2.pohyb(kam, GraphicsDevice, a1, a2);
                if (--n == 0) Exit();
            }

            xnaship lod(xnakamera kam, int fleet)
            {
                return new xnaship(fleet, "lod" + fleet, fleet, "Corvette", "Terran Union", "corvette", 40, attack, 5, 0, damagemax,
                    new ContentManager(Services), pozice[fleet - 1], new Vector3(), 1, kam, GraphicsDevice, null);
            }
        }

        [Fact]
        public void BitvaVe3DDobehneSamaAZniceneLodeZmiziZFlotil()
        {
            Hra.nova();
            caplikace.autobitvaoption = 0;
            // a computer fleet next to the human one, as the pirates' Acula is spawned
            cfleet lidska = Hra.flotila(0, 0, 0, "Battlestar");
            cfleet cizi = Hra.flotila(1, 10, 0, "Acula");

            // the human fleet's turn: combat -> xnabitva -> GameRunner.runXNAtactokno -> Game2 -> xmlfor3Dafter
            Thread tah = new Thread(lidska.tah) { IsBackground = true };
            tah.Start();
            Assert.True(tah.Join(60000), "Game2 did not end by itself");

            // Battlestar (A 3, D 190) against Acula (A 2, D 90): Game2 ends when one side is gone,
            // xmlfor3Dafter removes its ships and brings back the damage of the others
            Assert.Empty(cizi.aship);
            cship s = (cship)lidska.aship[0];
            Assert.True(s.Damage_get > 0 && !s.Znicena_get);

            // neither side can fire: the battle ends as well and both keep their ships (issue 18)
            cfleet u1 = Hra.flotila(0, 3000, 3000, "Constructor ship");
            cfleet u2 = Hra.flotila(1, 3010, 3000, "Constructor ship");
            tah = new Thread(u1.tah) { IsBackground = true };
            tah.Start();
            Assert.True(tah.Join(60000), "Game2 of two unarmed fleets did not end");
            Assert.Single(u1.aship);
            Assert.Single(u2.aship);
        }

        [Fact]
        public void MysVybereLodPodKurzorem()
        {
            Hra.nova();
            using (Scena s = new Scena())
                s.Run();
            // the mouse ray through the ship's screen point hits it and not the other fleet
            Assert.True(s_zasah);
            Assert.Equal("Acula", xnaaplikace.clickjmeno);
        }

        static bool s_zasah;

        /// <summary>
        /// a scene like Game2 with one ship per fleet; its first Update clicks and exits
        /// </summary>
        class Scena : Game
        {
            public Scena() { new GraphicsDeviceManager(this); }

            protected override void Update(GameTime gameTime)
            {
                xnaaplikace.clickjmeno = "";
                xnakamera kam = new xnakamera(GraphicsDevice, new Vector3(17, 14, 14));
                Viewport vp = GraphicsDevice.Viewport;
                ContentManager content = new ContentManager(Services);
                xnaship lod = new xnaship(1, "Acula", 1, "Corvette", "Terran Union", "corvette", 40, 2, 6, 0, 90,
                    content, new Vector3(0, 15, 0), new Vector3(), 1, kam, GraphicsDevice, null);
                xnaship cizi = new xnaship(1, "Colonization ship", 2, "Transporter", "Calloni Empire", "transporter", 40, 0, 5, 0, 70,
                    content, new Vector3(6, -15, 0), new Vector3(), 1, kam, GraphicsDevice, null);
                xnaarraylist a1 = new xnaarraylist { lod }, a2 = new xnaarraylist { cizi };

                // Game2's left click: the other fleet is tried first, then the player's own
                Vector3 obraz = vp.Project(lod.getBoundingSphere().Center, kam.Projection, kam.View, Matrix.Identity);
                Mouse.SetPosition((int)Math.Round(obraz.X), (int)Math.Round(obraz.Y));
                xnamouse mys = new xnamouse(vp, kam);
                Ray ray = mys.GetMouseRay(vp, kam);
                s_zasah = !a2.RayIntersectsModeclickonly(ray, mys, vp, kam) && a1.RayIntersectsModel(ray, mys, vp, kam);
                Exit();
            }
        }
    }
}
