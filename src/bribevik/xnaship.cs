using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Xml;

namespace bribevik
{
	/// <summary>
	///   lodky s tridy pro fungovani battlestar
	/// </summary>
	class xnaship : xnamodeladv
	{
		#region promenne

		/// <summary>
		///   konstanta pro vzdalenost stupnic od lodice
		/// </summary>
		private const int CBANNERDELTA = 5;

		/// <summary>
		///   ID lodice
		/// </summary>
		public int idfleet;

		/// <summary>
		///   cislo do ktereho se pocita zaporne ubrani lodice
		/// </summary>
		private int damage;

		/// <summary>
		///   maximalni hodnota udav kolik se muze lodice ubrat
		/// </summary>
		private int damagemax;

		/// <summary>
		///   kolik utoci lodice sili 
		/// </summary>
		private int attackbase;

		/// <summary>
		///   RANGE lodice  na utok
		/// </summary>
		private int firerange;

		/// <summary>
		///   trida lodice
		/// </summary>
		private string trida = "";

		/// <summary>
		///   civilizace lodice
		/// </summary>
		private string civilizace = "";

		/// <summary>
		///   animace pro procesni modelu
		/// </summary>
		private xnaexploze exploze = null;

		/// <summary>
		///   kamera potreba pro nektere pocitani
		/// </summary>
		private xnakamera kamera;

		/// <summary>
		///   cara vystrelu laseru
		/// </summary>
		private dxcara cara;

		/// <summary>
		///   dokud exploduje tak vykresluje nastave u druheho programu
		/// </summary>
		public bool visible_get
		{
			// True while the explosion animation has not yet ended at the current game time.
			get
			{
				if (!exploze.skoncit(xnaaplikace.gametime))
					return true;
				else
					return false;
			}
		}

		/// <summary>
		///   sila utoku lodice, s nulou lodice nestrili
		/// </summary>
		public int attack_get
		{
			get { return attackbase; }
		}

		#region pomocne promenne

		/// <summary>
		///   frekvence strelby
		/// </summary>
		private int strelafrekvence = 0;
		/// <summary>
		///   pole pro zelenou pruhledavou stupnici
		/// </summary>
		public VertexPositionColor[] banner = new VertexPositionColor[5];
		/// <summary>
		///   pole pro cervenou stupnici
		/// </summary>
		public VertexPositionColor[] bannerred = new VertexPositionColor[5];
		/// <summary>
		///   barva laseru prvni
		/// </summary>
		private Color caracolor1 = new Color();
		/// <summary>
		///   barva laser ziziva
		/// </summary>
		private Color caracolor2 = new Color();
		#endregion pomocne promenne

		#endregion promenne

		#region konstruktor

		/// <summary>
		///   konstruktor s nacetni prametru
		/// </summary>
		/// <param name="jmeno">jmeno lodice</param>
		/// <param name="idfleet">id lodice</param>
		/// <param name="trida">trida lodice</param>
		/// <param name="civilizace">civilizace lodice</param>
		/// <param name="soubor">soubor modelu</param>
		/// <param name="speed">speed lodice</param>
		/// <param name="attack">attack lodice</param>
		/// <param name="firerange">range atack lodice</param>
		/// <param name="damage">soucasna hodnota poskozeni</param>
		/// <param name="damagemax">maximalni hodnota poskozeni</param>
		/// <param name="content">nutne pro nacitani</param>
		/// <param name="position">pozice</param>
		/// <param name="rotate">rotace modelu</param>
		/// <param name="scale">zmeny mereni</param>
		/// <param name="kamera">kamera</param>
		/// <param name="graphicsdevice">graficka karta zarizeni</param>
		/// <param name="effect">graficky efekt</param>
		public xnaship(int index, string jmeno, int idfleet, string trida, string civilizace, string soubor, float speed,
			int attack, int firerange, int damage, int damagemax, ContentManager content, Vector3 position, Vector3 rotate, float scale, xnakamera kamera, GraphicsDevice graphicsdevice, Effect effect)
			: base(index, jmeno, soubor, speed, content, position, rotate, scale, graphicsdevice, effect)
		{

			this.trida = trida;
			this.civilizace = civilizace;
			this.idfleet = idfleet;
			this.attackbase = attack;
			this.firerange = firerange;
			this.damage = damage;
			this.damagemax = damagemax;

			// The explosion object is created once here; visible_get uses it on every frame.
			exploze = new xnaexploze(content);


			//nastaveni barvy laseru dle cisla fleetu
			if (idfleet == 2)
			{
				caracolor1 = new Color(255, 255, 70, 180);
				caracolor2 = new Color(255, 0, 0, 180);
			}
			else
			{
				caracolor1 = new Color(217, 70, 255, 180);
				caracolor2 = new Color(70, 17, 255, 180);
			}

			for (int i = 0; i < 5; i++)
			{
				banner[i].Color = new Color(0, 177, 0);
				bannerred[i].Color = new Color(177, 0, 0);
			}

			this.kamera = kamera;
			bannerpositionrefresh();
		}

		#endregion konstruktor

		#region functions
		/// <summary>
		///   funkce pro refresh stupnice u lodice
		/// </summary>
		private void bannerpositionrefresh()
		{
			// Integer division truncates the percentage, e.g. damage 33 of 100 gives 33, and
			// damage 1 of 3 gives 33, not 33.3.
			float procenta = 0;

			// With damagemax 0 the bar stays at 0 percent instead of dividing by zero.
			if (damagemax > 0)
				procenta = (100 * damage) / damagemax;

			// Split point of the bar along Z: 0% gives +5, so the whole span is green; 50% gives
			// 0; 100% gives -5, so the whole span is red.
			float ldelta = CBANNERDELTA - ((procenta * 2) * CBANNERDELTA / 100);

			// Each bar is a closed rectangle 0.1 high, 4 units above the ship and running from Z-5
			// to Z+5; green covers the healthy part and red the damaged part.
			banner[0].Position = new Vector3(position.X, position.Y + 4, position.Z - CBANNERDELTA);
			banner[1].Position = new Vector3(position.X, position.Y + 4, position.Z + ldelta);
			banner[2].Position = new Vector3(position.X, position.Y + 4 - 0.1f, position.Z + ldelta);
			banner[3].Position = new Vector3(position.X, position.Y + 4 - 0.1f, position.Z - CBANNERDELTA);
			banner[4].Position = new Vector3(position.X, position.Y + 4, position.Z - CBANNERDELTA);

			bannerred[0].Position = new Vector3(position.X, position.Y + 4, position.Z + ldelta);
			bannerred[1].Position = new Vector3(position.X, position.Y + 4, position.Z + CBANNERDELTA);
			bannerred[2].Position = new Vector3(position.X, position.Y + 4 - 0.1f, position.Z + CBANNERDELTA);
			bannerred[3].Position = new Vector3(position.X, position.Y + 4 - 0.1f, position.Z + ldelta);
			bannerred[4].Position = new Vector3(position.X, position.Y + 4, position.Z + ldelta);
		}
		/// <summary>
		///   funkce ktera zabije 
		/// </summary>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		/// <param name="attack">sila utoku</param>
		/// <returns>vraci zda zabila lodici</returns>
		private bool attacked(xnakamera kam, GraphicsDevice dev, int attack)
		{
			// Damage counts up toward damagemax; it is clamped there, so it never goes past the
			// maximum.
			damage = damage + attack;

			if (damage >= damagemax)
			{
				damage = damagemax;

				// The explosion is placed at the screen position of the ship's bounding sphere
				// centre.
				Vector3 locposition = dev.Viewport.Project(getBoundingSphere().Center, kam.Projection, kam.View, Matrix.Identity);

				Vector2 pozice = new Vector2(locposition.X, locposition.Y);
				// Returning false tells the attacker that this hit destroyed the ship.
				exploze.addexploze(pozice, 10, 80, 2000, xnaaplikace.gametime);

				if(exploze.skoncit(xnaaplikace.gametime ))
				{
					// Once the explosion has finished, the ship is moved far out of the scene and
					// its laser line is removed.
					position = new Vector3(10000, 10000, 10000);
					cara = null;
				}
				return false;
			}
			else
				return true;
		}

		/// <summary>
		///   metoda pro strileni
		/// </summary>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		/// <param name="amodel">pole modelu v situaci</param>
		private void strela(xnakamera kam, GraphicsDevice dev, xnaarraylist[] amodel)
		{
			// Each list whose index is not this ship's fleet is treated as an enemy fleet, and
			// only its nearest member is considered.
			Vector3 nejblizsi = new Vector3();

			for (int i = 0; i < amodel.Length; i++)
				if (idfleet != amodel[i].index)
				{
					nejblizsi = amodel[i].nearest(position).position;

					// Strictly closer than firerange fires; exactly at range does not.
					if ((nejblizsi - position).Length() < firerange)
					{

						//nastroju caru
						if (((xnaship)amodel[i].nearest(position)).attacked(kam, dev, attackbase))
						{
							cara = new dxcara(position, nejblizsi, caracolor1, caracolor2);
							// While firing, the ship stops by making its position the target.
							Cil = position;
						}
						else
						{
							// A killing shot removes the laser line rather than drawing it.
							cara = null;
						}

						strelafrekvence++;
					}
					else
					{
						// Only fleet 2 chases an out-of-range enemy, and only when it is not
						// already on a detour target.
						if (idfleet == 2)
							if (cil == altcil)
								Cil = nejblizsi;
					}
				}
		}


		/// <summary>
		///  prepsana metoda pro pohyb
		/// </summary>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		/// <param name="amodel">pole modelu v situaci</param>
		public override void pohyb(xnakamera kam, GraphicsDevice dev, params xnaarraylist[] amodel)
		{
			// Movement, firing and the health bar update all stop once the explosion has finished,
			// and the ship is moved far out of the scene.
			if (visible_get)
			{
				base.pohyb(kam, dev, amodel);
				strela(kam, dev, amodel);

				bannerpositionrefresh();
			}
			else
				position = new Vector3(10000, 10000, 10000);
		}

		/// <summary>
		///   prepsana metoda pro kresleni lodice
		/// </summary>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		/// <param name="effect">graficky efekt</param>
		public override void DrawModel(xnakamera kam, GraphicsDevice dev, BasicEffect effect)
		{
			if (visible_get)
			{
				//kreslim model lodky
				base.DrawModel(kam, dev, effect);

				//kreslim jeji rozsviceni
				effect.Begin();

				foreach (EffectPass pass in effect.CurrentTechnique.Passes)
				{
					pass.Begin();

					dev.VertexDeclaration = new VertexDeclaration(dev, VertexPositionColor.VertexElements);
					// Four line segments through the five vertices close each bar's rectangle.
					dev.DrawUserPrimitives(PrimitiveType.LineStrip, banner, 0, 4);
					dev.DrawUserPrimitives(PrimitiveType.LineStrip, bannerred, 0, 4);
					dev.VertexDeclaration.Dispose();

					pass.End();
				}
				effect.End();

				//nakonec vypisuju cary provedenych strelu
				if(cara != null)
				cara.kresli(dev, effect);
			}
		}

		/// <summary>
		///   kresleni modelu sprite, se zobrazenymi informacnimi textami u modelu
		/// </summary>
		/// <param name="sprit">sprit batch grafika</param>
		/// <param name="font">font grafika</param>
		public void DrawModelsprite(SpriteBatch sprit, SpriteFont font)
		{
			if (visible_get)
			{
				exploze.Draw(sprit);

				if (click)
				{
					//vykreslim informace tykajici se modelu
					sprit.DrawString(font, "Name : " + jmeno, new Vector2(10, 10), Color.YellowGreen);

					sprit.DrawString(font, "  Class : " + trida, new Vector2(10, 25), Color.YellowGreen);

					// Speed is shown for fleet 1 only; other fleets show just their civilisation,
					// in red.
					if (idfleet == 1)
					{
						sprit.DrawString(font, "  Speed : " + speed, new Vector2(10, 40), Color.YellowGreen);
						sprit.DrawString(font, "    " + civilizace, new Vector2(10, 50), Color.Green);
					}
					else
						sprit.DrawString(font, "    " + civilizace, new Vector2(10, 40), Color.Red);
				}

			
			}
		}


		/// <summary>
		///   funkce pro uložení xml
		/// </summary>
		/// <param name="lWriter">writer na xml</param>
		public void xmlfor2D(XmlTextWriter lWriter)
		{
			// Writes one ship element carrying only the index and the current damage.
			lWriter.WriteStartElement("ship");
			lWriter.WriteAttributeString("index", index.ToString());
			lWriter.WriteAttributeString("damage", damage.ToString());
			lWriter.WriteEndElement();
		}
		#endregion functions
	}
}
