using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace bribevik
{
	/// <summary>
	///   trida ktera prida lodice pohyb a jeji nacteni s kameru
	/// </summary>
	public class xnamodeladv : xnamodel
	{
		#region promenne

		/// <summary>
		///   poradove cislo lodice
		/// </summary>
		protected int index;
		/// <summary>
		///   jmeno lodice
		/// </summary>
		public string jmeno;
		/// <summary>
		///   rychlost pohybu
		/// </summary>
		protected float speed;
		/// <summary>
		///   priznak zda byla lodice vybrana mysi
		/// </summary>
		protected bool click;
		/// <summary>
		///   kurzor pro zmenu cile pohybu lodice
		/// </summary>
		private dxsmer kursor;
		/// <summary>
		///   priznak zda kurzor urcil novy cil
		/// </summary>
		private bool cilnew = false;
		/// <summary>
		///   aktualni cil pohybu
		/// </summary>
		protected Vector3 cil = new Vector3();
		/// <summary>
		///   puvodni cil pohybu
		/// </summary>
		protected Vector3 altcil = new Vector3();
		/// <summary>
		///   pocet kroku cekani pred navratem k puvodnimu cili
		/// </summary>
		protected int altcilcekej = 0;

		#endregion promenne

		#region vlastnosti

		/// <summary>
		///   nastaveni vyberu lodice
		/// </summary>
		protected bool click_set
		{
			// Selecting a ship also publishes its name as the globally clicked name; clearing the
			// selection leaves that name in place.
			set
			{
				click = value;

				if (click)
					xnaaplikace.clickjmeno = jmeno;
			}
		}

		/// <summary>
		///  cil pohybu lodice
		/// </summary>
		protected Vector3 Cil
		{
			// Sets both the live target and the remembered one, so a later detour in cil can
			// always be undone by copying altcil back.
			set
			{
				cil = value;

				altcil = value;
			}
		}

		#endregion vlastnosti

		#region konstruktor

		/// <summary>
		///   konstruktor parametru lodice
		/// </summary>
		/// <param name="jmeno">jmeno lodice</param>
		/// <param name="soubor">soubor modelu</param>
		/// <param name="content">ContentManager pro nacteni souboru</param>
		/// <param name="position">pozice lodice v 3D prostoru</param>
		/// <param name="rotate">natoceni</param>
		public xnamodeladv(int index, string jmeno, string soubor, float speed, ContentManager content, Vector3 position, Vector3 rotate, float scale, GraphicsDevice graphicsdevice, Effect effect)
			: base(soubor, content, position, rotate, scale, graphicsdevice, effect)
		{
			this.index = index;
			this.jmeno = jmeno;
			this.speed = speed;

			// The ship starts with its own position as target, so it stays still until a target is
			// chosen.
			Cil = position;
		}

		#endregion konstruktor

		#region functions
		/// <summary>
		///   funkce pro pohyb dvou vektoru z jedne pozice do druhe
		/// </summary>
		/// <param name="px"> pozice v jedne rovine</param>
		/// <param name="cx">cil v jedne rovine</param>
		/// <returns>vraci aktualni pozici</returns>
		private float pohyb(float px, float cx)
		{
			// One step per call is speed/100 on each axis, e.g. speed 50 gives 0.5 units per call.
			float speed = this.speed / 100;

			float vysledek = px;

			// Moves px toward cx by one step and clamps at cx, so the result never overshoots;
			// equal values come back unchanged.
			if (px < cx)
			{
				vysledek = px + speed;

				if (vysledek > cx)
					vysledek = cx;
			}

			if (px > cx)
			{
				vysledek = px - speed;

				if (vysledek < cx)
					vysledek = cx;
			}

			return vysledek;
		}

		/// <summary>
		/// Takes one step toward cil and returns false if the new position overlaps any other model
		/// in the lists; modelMissesModel returns true when there is no overlap.
		/// </summary>
		private bool pohybalt(params xnaarraylist[] amodel)
		{
			bool nextmove = true;
			position.X = pohyb(position.X, cil.X);
			position.Y = pohyb(position.Y, cil.Y);
			position.Z = pohyb(position.Z, cil.Z);

			for (int i = 0; i < amodel.Length; i++)
				foreach (xnamodeladv ltempmodel in amodel[i])
					if (ltempmodel != this)
						if (!modelMissesModel(ltempmodel))
						{
							nextmove = false;

							// When not already waiting on a detour, the target is mirrored through
							// the origin so the ship heads away from the collision; a target already
							// mirrored is not mirrored back.
							if (altcilcekej == 0 && cil == altcil)
							{
								cil.X = -cil.X;
								cil.Y = -cil.Y;
								cil.Z = -cil.Z;
							}

							// The break leaves only the inner list; other lists are still checked.
							break;
						}

			return nextmove;
		}


		/// <summary>
		/// Builds the rotation that turns Vector3.Backward toward the target. If the direction is
		/// parallel to Backward the cross product is zero, so the turn is about Vector3.Up.
		/// </summary>
		public Quaternion ArrowMatrix(Vector3 ArrowPosition, Vector3 TargetPosition)
		{
			Vector3 direction = TargetPosition - ArrowPosition;

			Vector3 forward = Vector3.Backward;

			direction.Normalize();

			float angle = (float)Math.Acos(Vector3.Dot(direction, forward));

			Vector3 axis = Vector3.Cross(forward, direction);

			if (axis == new Vector3())
				axis = Vector3.Up;

			axis.Normalize();


			return Quaternion.CreateFromAxisAngle(axis, angle);
		}



		/// <summary>
		///   presun modelu
		/// </summary>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		/// <param name="amodel">pole modelu v situaci</param>
		public virtual void pohyb(xnakamera kam, GraphicsDevice dev, params xnaarraylist[] amodel)
		{
			//rotate
			if (cil != position)
			{
				Quaternion rotatemodel = ArrowMatrix(position, cil);

				// Components that came out as NaN fail both comparisons, so that frame's rotation
				// is skipped.
				if (rotatemodel.X > -1000 && rotatemodel.X < 1000)
				{
					rotateq.X = pohyb(rotateq.X, rotatemodel.X);
					rotateq.Y = pohyb(rotateq.Y, rotatemodel.Y);
					rotateq.Z = pohyb(rotateq.Z, rotatemodel.Z);
					// X, Y and Z ease in by the speed step each call, but W is copied at once, so
					// rotateq is only the exact target rotation once all three components have
					// caught up.
					rotateq.W = rotatemodel.W;

					if (rotateq.X == rotatemodel.X && rotateq.Y == rotatemodel.Y && rotateq.Z == rotatemodel.Z)
						rotateq = rotatemodel;
				}

				//only move when it is direkt forward
				if (rotateq == rotatemodel)
				{
					Vector3 oldpositon = new Vector3(position.X, position.Y, position.Z);

					// A step that ends free returns true; after a blocked step up to four more
					// steps are tried in the same frame, which can carry the ship through a thin
					// overlap.
					bool nextmove = pohybalt(amodel);

					//hack ktery projde nekdy objekt
					if (!nextmove)
					{
						nextmove = pohybalt(amodel);
						if (!nextmove){
							nextmove = pohybalt(amodel);
							if (!nextmove){
								nextmove = pohybalt(amodel);
								if (!nextmove){
								nextmove = pohybalt(amodel);
							}
							}
						}
					}

					// If every attempt stayed blocked, the position is restored and a wait of 10 ×
					// index steps begins; a ship with index 0 gets no wait.
					if (!nextmove)
					{
						position = oldpositon;
						altcilcekej = 10 * index;
					}
					else
					{
						if (altcilcekej > 0)
						{
							altcilcekej--;
						}

						// Once the wait has run out, the ship resumes its original target.
						if (altcilcekej == 0)
							cil = altcil;
					}
				}
			}
		}


		/// <summary>
		///   kresleni modelu
		/// </summary>
		/// <param name="kam">kamera</param>
		/// <param name="dev">graficke zarizeni</param>
		/// <param name="effect">graficky effekt</param>
		public virtual void DrawModel(xnakamera kam, GraphicsDevice dev, BasicEffect effect)
		{
			//vykresleni modelu
			DrawModel(kam);

			//kresleni kursoru
			if (kursor != null)
			{
				effect.Begin();


				foreach (EffectPass pass in effect.CurrentTechnique.Passes)
				{
					pass.Begin();

					kursor.kresli(dev);

					pass.End();
				}
					effect.End();
			}

		}


		/// <summary>
		///   pocitani ohranicavaci koule
		/// </summary>
		/// <returns>vraci koule okolo modelu</returns>
		public BoundingSphere getBoundingSphere()
		{
			// The spheres of all meshes are merged and the merged sphere is placed in the world; a
			// model with no meshes gives a zero sphere at its position.
			BoundingSphere returnsphere = new BoundingSphere();

			// foreach mesh in our model
			foreach (ModelMesh mesh in model.Meshes)
			{
				returnsphere = BoundingSphere.CreateMerged(returnsphere, mesh.BoundingSphere);
			}

			return returnsphere.Transform(matrixmodel());
		}

		/// <summary>
		///   zjispeni kolize s jinym modelem
		/// </summary>
		/// <param name="druhymodel">druhy model</param>
		/// <returns>vraci true pokud kolize nenastala</returns>
		public bool modelMissesModel(xnamodeladv druhymodel)
		{
			BoundingSphere sphereModel1 = getBoundingSphere();
			BoundingSphere sphereModel2 = druhymodel.getBoundingSphere();

			// True means the two spheres do NOT intersect.
			if (!sphereModel1.Intersects(sphereModel2))
				return true;
			else
				return false;
		}

		/// <summary>
		///   pocitani ohranicavaci koule paprskem lodice
		/// </summary>
		/// <param name="ray">paprsek</param>
		/// <param name="mys">objekt mys</param>
		/// <param name="viewport">viewport</param>
		/// <param name="kam">kamera</param>
		/// <returns>vraci true pokud je paprsek v objektu modelu</returns>
		public bool RayIntersectsModel(Ray ray, xnamouse mys, Viewport viewport, xnakamera kam)
		{
			// Any cursor left from an earlier pick is dropped before testing, whether or not this
			// ship is hit.
			kursor = null;

			if (getBoundingSphere().Intersects(ray) != null)
			{

				// A hit opens a target cursor at the ship and marks the ship as selected.
				kursornacti(mys.Getfarpoint());
				click_set = true;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		///   pocitani ohranicavaci koule paprskem lodice
		/// </summary>
		/// <param name="ray">paprsek</param>
		/// <param name="mys">objekt mys</param>
		/// <param name="viewport">viewport</param>
		/// <param name="kam">kamera</param>
		/// <returns>vraci true pokud je paprsek v objektu modelu</returns>
		public bool RayIntersectsModelclickonly(Ray ray, xnamouse mys, Viewport viewport, xnakamera kam)
		{
			kursor = null;

			if (getBoundingSphere().Intersects(ray) != null)
			{
				click_set = true;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		///   nacteni kurzoru pro lodice na zvolene misto
		/// </summary>
		/// <param name="mys">misto kam se ukazuje mys</param>
		private void kursornacti(Vector3 mys)
		{
			cilnew = false;
			// The target is reset to the current position, so a selected ship stops until a new
			// target is confirmed.
			cil = position;
			// The cursor origin is the position multiplied by scale, so it lines up with the ship
			// only when scale is 1.
			kursor = new dxsmer(mys, position.X * scale, position.Y * scale, position.Z * scale);
		}

		/// <summary>
		///   funkce ktera umozni zmazat kurzoru
		/// </summary>
		public void kursordelete()
		{
			click_set = false;
			cilnew = false;
			kursor = null;
		}

		/// <summary>
		///   funkce pro poyun kursoru
		/// </summary>
		/// <param name="mys">objekt mysi</param>
		public void kursorposun(xnamouse mys)
		{
			if (kursor != null)
			{
				cilnew = kursor.posun(mys);
			}
		}

		/// <summary>
		///   zvoleni noveho cile
		/// </summary>
		public void cilnacti()
		{
			// A new target is taken only after the cursor has reported movement through
			// kursorposun.
			if (kursor != null && cilnew)
			{
				Cil = kursor.cilnacti();

				cilnew = false;
				kursor = null;
			}
		}
		#endregion functions
	}
}
