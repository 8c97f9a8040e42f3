/*
 * Checks the state a new game leaves and the loading of the data files, each test starting from
 * Hra.nova in the shared "hra" collection. The first test pins the number of players, the
 * civilisation index owning each start planet and the three-ship start fleet. The second checks
 * module order, lookup by name and by index, renaming in a list, and reading a star type from XML.
 */
using System.Xml;
using server4;
using Xunit;

namespace server4.Tests
{
    [Collection("hra")]
    public class HraTests
    {
        [Fact]
        public void NewGameGivesSixPlayersOnTheirStartPlanets()
        {
            Hra.nova();
            Assert.Equal(6, caplikace.ahrac.Count);
            Assert.Same(caplikace.humanhrac, Hra.hrac(0));
            Assert.Equal(0, Hra.planeta("Vega").Idciv);
            Assert.Equal(1, Hra.planeta("Calloni02").Idciv);
            Assert.Equal(3, Hra.planeta("Lindos").Idciv);
            Assert.Equal(3, ((cfleet)Hra.hrac(0).afleet[0]).aship.Count);
            Assert.Empty(Hra.hrac(5).afleet);
        }

        [Fact]
        public void DataFilesLoadInOrderAndListsFindAndRename()
        {
            Hra.nova();
            // Fworkshop reads the modules by position
            Assert.Equal(caplikace.CMODULENGINE, ((cmodul)caplikace.amodules[0]).jmeno);
            Assert.Equal(caplikace.CMODULTRANSPORT, ((cmodul)caplikace.amodules[7]).jmeno);
            cbase farm = (cbase)caplikace.adruhstavba.najdi("Farm");
            Assert.Same(farm, caplikace.adruhstavba.najdi(farm.index));
            mujarraylist d = Hra.hrac(0).ashipdruh;
            // Renaming to Foxtrot is refused with false, while Acula II succeeds, after which only
            // the new name is found.
            Assert.False(d.rename("Acula", "Foxtrot"));
            Assert.True(d.rename("Acula", "Acula II"));
            Assert.Null(d.najdi("Acula"));
            Assert.NotNull(d.najdi("Acula II"));
            // a star type's luminosity is a decimal number
            XmlDocument x = new XmlDocument();
            x.LoadXml("<zaznam><jmeno>Dwarf</jmeno><svitivost>0.5</svitivost><soubor>star_red.bmp</soubor><soubor_nahled>star_red_n.bmp</soubor_nahled></zaznam>");
            Assert.Equal(0.5m, Hra.clen(cdruhstar.nactifromxml(9, x.DocumentElement), "svitivost"));
        }
    }
}
