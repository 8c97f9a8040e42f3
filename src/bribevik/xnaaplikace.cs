using System;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace bribevik
{
	/// <summary>
	///   staticka cast 3D sceny: obe flotily, skybox a vymena souboru s 2D programem
	/// </summary>
	internal static class xnaaplikace
	{
		#region promenne

		/// <summary>
		///   herni cas, nastavuje ho Game2 v kazdem Update
		/// </summary>
		public static GameTime gametime;
		/// <summary>
		///   jmeno naposledy vybrane lodice
		/// </summary>
		public static string clickjmeno = "";
		/// <summary>
		///   flotila hrace
		/// </summary>
		public static xnaarraylist aship1 = new xnaarraylist();
		/// <summary>
		///   druha flotila
		/// </summary>
		public static xnaarraylist aship2 = new xnaarraylist();
		/// <summary>
		///   pozadi sceny
		/// </summary>
		public static xnaskybox skybox;
		/// <summary>
		///   soubory flotil (aship1, aship2), do nich se zapise vysledek
		/// </summary>
		private static string[] soubory = new string[0];

		#endregion promenne

		#region functions

		/// <summary>
		///   nacteni flotil ze souboru .tmp, ktere zapsal cfleetplanet.xmlfor3D
		/// </summary>
		/// <param name="content">ContentManager pro nacteni modelu</param>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		public static void nactiarrlist(ContentManager content, xnakamera kam, GraphicsDevice dev)
		{
			aship1 = new xnaarraylist();
			aship1.index = 1;
			aship2 = new xnaarraylist();
			aship2.index = 2;
			clickjmeno = "";

			// deletetemp nechal jen soubory teto bitvy; lidsky hrac ma index 0, takze fleet0_.. je prvni
			soubory = Directory.GetFiles(server4.caplikace.adresar, "*.tmp");
			Array.Sort(soubory, StringComparer.Ordinal);

			for (int i = 0; i < soubory.Length && i < 2; i++)
				nactisoubor(soubory[i], i == 0 ? aship1 : aship2, content, kam, dev);
		}

		/// <summary>
		///   nacteni lodi jedne flotily
		/// </summary>
		private static void nactisoubor(string soubor, xnaarraylist aship, ContentManager content, xnakamera kam, GraphicsDevice dev)
		{
			XmlTextReader reader = new XmlTextReader(soubor) { XmlResolver = null };
			while (reader.Read())
			{
				if (reader.NodeType != XmlNodeType.Element || !reader.Name.Equals("ship"))
					continue;

				// flotila 1 stoji dole (-Y) a flotila 2 nahore (+Y), nosem (+Z) k nepriteli, po peti lodich
				// v rade podel X, dalsi rady dal od nepritele; vsechny lode maji Z = 0, smer pronasledovani
				// tak nikdy neni v ose Z, kde ArrowMatrix nedava natoceni a lodice by stala
				int i = aship.Count;
				int strana = aship.index == 1 ? -1 : 1;
				Vector3 position = new Vector3(6 * (i % 5 - 2), strana * (15 + 8 * (i / 5)), 0);
				Vector3 rotate = new Vector3(strana * (float)Math.PI / 2, 0, 0);

				aship.Add(new xnaship(Convert.ToInt32(reader["index"]), reader["jmeno"], aship.index, reader["trida"], reader["civilizace"],
					reader["soubor"], Convert.ToSingle(reader["speed"]), Convert.ToInt32(reader["attack"]), Convert.ToInt32(reader["firerange"]),
					Convert.ToInt32(reader["damage"]), Convert.ToInt32(reader["damagemax"]), content, position, rotate, 1, kam, dev, null));
			}
			reader.Close();
		}

		/// <summary>
		///   zapis poskozeni lodi zpet do souboru flotily, cte ho cfleetplanet.xmlfor3Dafter
		/// </summary>
		private static void ulozsoubor(string soubor, xnaarraylist aship)
		{
			XmlTextWriter xml = new XmlTextWriter(new StreamWriter(soubor));
			xml.WriteStartDocument();
			xml.WriteStartElement("fleetplanet");
			foreach (xnaship ship in aship)
				ship.xmlfor2D(xml);
			xml.WriteEndDocument();
			xml.Close();
		}

		/// <summary>
		///   pozice vybrane lodice
		/// </summary>
		/// <returns>pozice, nebo nulovy vektor kdyz zadna neni</returns>
		public static Vector3 clickposition()
		{
			foreach (xnaarraylist aship in new xnaarraylist[] { aship1, aship2 })
				foreach (xnamodeladv model in aship)
					if (model.jmeno == clickjmeno)
						return model.position;
			return new Vector3();
		}

		/// <summary>
		///   pohyb lodi v pohledu na jednu flotilu, bez boje
		/// </summary>
		public static void pohyb(xnakamera kam, GraphicsDevice dev)
		{
			aship1.pohyb(kam, dev, aship1);
		}

		/// <summary>
		///   kresleni sceny
		/// </summary>
		public static void kresli(xnakamera kam, GraphicsDevice dev, BasicEffect effect)
		{
			skybox.Draw(kam, dev, effect);
			aship1.DrawModel(kam, dev, effect);
			aship2.DrawModel(kam, dev, effect);
		}

		/// <summary>
		///   kresleni textu a explozi
		/// </summary>
		public static void kreslisprite(SpriteBatch sprit, SpriteFont font)
		{
			aship1.DrawModelsprite(sprit, font);
			aship2.DrawModelsprite(sprit, font);
		}

		/// <summary>
		///   konec bitvy, kdyz jedna strana nema zadnou lodici, nebo kdyz uz zadna lodice nemuze strilet
		///   (neozbrojene lodice by proti sobe staly navzdy); pak zapise poskozeni vsech lodi do souboru
		/// </summary>
		/// <returns>vraci true pokud bitva skoncila</returns>
		public static bool konec()
		{
			if (!znicena(aship1) && !znicena(aship2) && (strili(aship1) || strili(aship2)))
				return false;

			for (int i = 0; i < soubory.Length && i < 2; i++)
				ulozsoubor(soubory[i], i == 0 ? aship1 : aship2);
			return true;
		}

		/// <summary>
		///   flotila je znicena, kdyz zadna jeji lodice uz neni videt (dohorela exploze)
		/// </summary>
		private static bool znicena(xnaarraylist aship)
		{
			foreach (xnaship ship in aship)
				if (ship.visible_get)
					return false;
			return true;
		}

		/// <summary>
		///   flotila muze strilet, dokud je videt nektera jeji lodice s utokem
		/// </summary>
		private static bool strili(xnaarraylist aship)
		{
			foreach (xnaship ship in aship)
				if (ship.visible_get && ship.attack_get > 0)
					return true;
			return false;
		}

		#endregion functions
	}
}
