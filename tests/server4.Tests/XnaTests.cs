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
            Form okno = null;
            for (int i = 0; i < 200 && okno == null; i++)
            {
                Thread.Sleep(50);
                foreach (Form f in Application.OpenForms)
                    if (f.GetType() == typeof(Form) && f.IsHandleCreated) okno = f;
            }
            Assert.NotNull(okno);
            MethodInfo klavesa = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            okno.BeginInvoke(new Action(() => klavesa.Invoke(okno, new object[] { new KeyEventArgs(System.Windows.Forms.Keys.E) })));

            Assert.True(t.Join(30000), "the 3D view did not close on E");
            Assert.Equal(3, xnaaplikace.aship1.Count);
            fleet.xmlfor3Dafter(res);
            Assert.Equal(3, fleet.aship.Count);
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
