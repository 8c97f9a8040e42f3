using System;
using System.IO;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Starts the game's data as Form1 does (caplikace.nacti) and sets up the players as a new
    /// game does, without its modal dialogs. The data and art folders sit beside the test dll.
    /// </summary>
    public static class Hra
    {
        static Form1 form;

        public static Form1 nova()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (form == null) form = new Form1();
            cmapa.destroyall();
            caplikace.nastavhrace();
            return form;
        }

        public static chrac hrac(int i) { return caplikace.hrac(i); }

        public static cplanet planeta(string jmeno) { return (cplanet)cmapa.aplanet.najdi(jmeno); }
    }

    [CollectionDefinition("hra", DisableParallelization = true)]
    public class HraKolekce { }
}
