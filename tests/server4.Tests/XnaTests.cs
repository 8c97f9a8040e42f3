using System;
using System.IO;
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
    /// The 3D side: the "3D" view of a fleet (J20), the 3D space battle (J23) and the math the
    /// scene computes with. The .tmp exchange files go to a temp folder.
    /// </summary>
    [Collection("hra")]
    public class XnaTests
    {
        static cfleet nova()
        {
            Hra.nova();
            caplikace.adresar = Path.Combine(Path.GetTempPath(), "xnatests" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(caplikace.adresar);
            caplikace.autobitvaoption = 0;
            return (cfleet)Hra.hrac(0).afleet[0];
        }

        [Fact]
        public void TlacitkoPohledOteviraOknoFlotilyAKlavesaEHoZavre()
        {
            cfleet fleet = nova();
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
            cfleet lidska = nova();
            // a computer fleet next to the human one, as the pirates' Acula is spawned
            cfleet cizi = Hra.hrac(1).newfleet(lidska.xget + 10, lidska.yget);
            cizi.addship(Hra.hrac(1).shipnew("Acula"));

            // the human fleet's turn: combat -> xnabitva -> GameRunner.runXNAtactokno -> Game2 -> xmlfor3Dafter
            Thread tah = new Thread(lidska.tah) { IsBackground = true };
            tah.Start();
            Assert.True(tah.Join(60000), "Game2 did not end by itself");

            // Game2 ends when one side is gone, and xmlfor3Dafter removes those ships
            Assert.True(lidska.aship.Count == 0 || cizi.aship.Count == 0);
        }

        [Fact]
        public void MysVybereLodAUtocnikSeOtociADojedeNaDostrel()
        {
            Hra.nova();
            using (Scena s = new Scena())
                s.Run();
            // Project/Unproject round trip of the ship's centre
            Assert.True((s_stred - s_zpet).Length() < 0.01f, s_stred + " " + s_zpet);
            // the mouse ray through the ship's screen point hits its sphere, as Game2's click-select
            Assert.True(s_zasah);
            Assert.Equal("Acula", xnaaplikace.clickjmeno);
            // fleet 2 turns (ArrowMatrix, Quaternion) and chases the enemy into fire range 6
            Assert.True(s_vzdalenost < 6, "distance " + s_vzdalenost);
        }

        static Vector3 s_stred, s_zpet;
        static bool s_zasah;
        static float s_vzdalenost;

        /// <summary>
        /// a scene like Game2 with one ship per fleet; its first Update does the checks and exits
        /// </summary>
        class Scena : Game
        {
            public Scena() { new GraphicsDeviceManager(this); }

            protected override void Update(GameTime gameTime)
            {
                xnaaplikace.gametime = gameTime;
                xnaaplikace.clickjmeno = "";
                xnakamera kam = new xnakamera(GraphicsDevice, new Vector3(17, 14, 14));
                Viewport vp = GraphicsDevice.Viewport;
                ContentManager content = new ContentManager(Services);
                xnaship lod = new xnaship(1, "Acula", 2, "Corvette", "Calloni Empire", "corvette", 40, 2, 6, 0, 90,
                    content, new Vector3(0, 15, 0), new Vector3(), 1, kam, GraphicsDevice, null);
                xnaship jina = new xnaship(1, "Colonization ship", 1, "Transporter", "Terran Union", "transporter", 40, 0, 5, 0, 70,
                    content, new Vector3(6, -15, 0), new Vector3(), 1, kam, GraphicsDevice, null);
                xnaarraylist a1 = new xnaarraylist { jina }, a2 = new xnaarraylist { lod };
                a1.index = 1;
                a2.index = 2;

                s_stred = lod.getBoundingSphere().Center;
                Vector3 obraz = vp.Project(s_stred, kam.Projection, kam.View, Matrix.Identity);
                s_zpet = vp.Unproject(obraz, kam.Projection, kam.View, Matrix.Identity);

                Mouse.SetPosition((int)Math.Round(obraz.X), (int)Math.Round(obraz.Y));
                xnamouse mys = new xnamouse(vp, kam);
                Ray ray = mys.GetMouseRay(vp, kam);
                s_zasah = !a1.RayIntersectsModeclickonly(ray, mys, vp, kam) && a2.RayIntersectsModel(ray, mys, vp, kam);

                for (int i = 0; i < 600; i++)
                    a2.pohyb(kam, GraphicsDevice, a1, a2);
                s_vzdalenost = (lod.position - jina.position).Length();
                Exit();
            }
        }
    }
}
