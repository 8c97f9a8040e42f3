using System;
using System.IO;
using System.Reflection;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Starts the game's data as Form1 does (caplikace.nacti) and sets up the players as a new
    /// game does, without its modal dialogs. The data and art folders sit beside the test dll,
    /// and so does the settings and .tmp folder (caplikace.adresar), away from the user's.
    /// </summary>
    public static class Hra
    {
        const BindingFlags CLEN = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static Form1 form;

        public static Form1 nova()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (form == null)
            {
                caplikace.adresar = Path.Combine(Environment.CurrentDirectory, "adresar") + "/";
                form = new Form1();
            }
            cmapa.destroyall();
            caplikace.nastavhrace();
            return form;
        }

        public static chrac hrac(int i) { return caplikace.hrac(i); }

        public static cplanet planeta(string jmeno) { return (cplanet)cmapa.aplanet.najdi(jmeno); }

        public static cfleet flotila(int hrac, long x, long y, params string[] lode)
        {
            chrac h = caplikace.hrac(hrac);
            cfleet f = h.newfleet(x, y);
            foreach (string s in lode) f.addship(h.shipnew(s));
            return f;
        }

        /// <summary>
        /// a form's or control's private event handler, called as its button calls it
        /// </summary>
        public static void klik(object o, string handler, params object[] arg)
        {
            if (arg.Length == 0) arg = new object[] { null, EventArgs.Empty };
            o.GetType().GetMethod(handler, CLEN).Invoke(o, arg);
        }

        public static object clen(object o, string jmeno) { return o.GetType().GetField(jmeno, CLEN).GetValue(o); }
    }

    [CollectionDefinition("hra", DisableParallelization = true)]
    public class HraKolekce { }
}
