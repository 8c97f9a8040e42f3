using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace bribevik
{
	/// <summary>
	///   kresleni kursoru pro prejeti lodic 
	/// </summary>
	public class dxsmer
	{
		private const float CY = 1;

		private const int CNKRUH = 360;
		private float pol = 0;

		/// <summary>
		///  pole pro nakresleni kruhu
		/// </summary>
		private VertexPositionColor[] kruh = new VertexPositionColor[CNKRUH];

		/// <summary>
		///   pole pro nakresleni cary
		/// </summary>
		public VertexPositionColor[] cara = new VertexPositionColor[4];

		// promenne pro sber dat 
		private Vector3 cil = new Vector3(0, 0, 0);
		private Vector3 bodnula = new Vector3(0, 0, 0);
		private Vector3 mysold = new Vector3(0, 0, 0);
		private Vector3 mys = new Vector3(0, 0, 0);


		/// <summary>
		///   konstruktor kursoru
		/// </summary>
		/// <param name="mys"> odkud mys prisla</param>
		/// <param name="px"> kde se nachazi lodice x</param>
		/// <param name="py">kde se nachazi lodice y</param>
		/// <param name="pz">kde se nachazi lodice z</param>
		public dxsmer(Vector3 mys, float px, float py, float pz)
		{
			cara[0].Position.X = px;
			cara[0].Position.Y = py;
			cara[0].Position.Z = pz;
			cara[0].Color = Color.YellowGreen;

			// All four line vertices start at the ship origin and are then moved apart by posun.
			cara[3] = cara[2] = cara[1] = cara[0];
			bodnulanacti(cara[0].Position);
			kruhspocti();
			mysold = mys;
		}

		/// <summary>
		///   sber dat a nakresleni kruhu
		/// </summary>
		private void kruhspocti()
		{
			// The radius is kept at least 2 so the circle never shrinks to a point.
			if (Math.Abs(pol) < 2)
				pol = 2;

			for (int i = 0; i < CNKRUH; i++)
			{
				kruh[i].Color = Color.Red;
				kruh[i].Position.X = cara[0].Position.X + (float)(pol * Math.Sin(i));
				kruh[i].Position.Z = cara[0].Position.Z + (float)(pol * Math.Cos(i));
				kruh[i].Position.Y = cara[0].Position.Y;
			}
		}


		/// <summary>
		///   kresleni teget dane poloky
		/// </summary>
		/// <param name="dev">GRAFICKE ZARIZENI</param>
		public void kresli(GraphicsDevice dev)
		{
			dev.VertexDeclaration = new VertexDeclaration(dev, VertexPositionColor.VertexElements);
			// Three segments through the four vertices: origin, ground point, the point raised by
			// the wheel, and back to the origin, where cara[3] stays.
			dev.DrawUserPrimitives(PrimitiveType.LineStrip, cara, 0, 3);
			dev.DrawUserPrimitives(PrimitiveType.PointList, kruh, 0, CNKRUH);
			dev.VertexDeclaration.Dispose();
		}

		/// <summary>
		///   nastaveni nulovy pozice pod lodickou
		/// </summary>
		/// <param name="lbod">pozice lodicky</param>
		private void bodnulanacti(Vector3 lbod)
		{
			bodnula.X = lbod.X;
			bodnula.Y = lbod.Y;
			bodnula.Z = lbod.Z;
		}

		/// <summary>
		///   posun pozice kursoru
		/// </summary>
		/// <param name="lmys">mys</param>
		/// <returns>vraci false pokud je na pozice nula</returns>
		public bool posun(xnamouse lmys)
		{
			mys = lmys.Getfarpoint();

			// postaveni roviny
			Vector3 rbod1 = new Vector3(cara[0].Position.X + (float)(pol * Math.Sin(Math.PI * mys.X * 100)), cara[0].Position.Y, cara[0].Position.Z + (float)(pol * Math.Cos(Math.PI * mys.X * 100)));
			Vector3 rbod2 = new Vector3(cara[0].Position.X + (float)(pol * Math.Sin(Math.PI * mys.X * 1000)), cara[0].Position.Y, cara[0].Position.Z + (float)(pol * Math.Cos(Math.PI * mys.X * 1000)));

			Vector4 vrovina = xnautility.rovnicerovinyobecna(cara[0].Position, rbod1, rbod2);

			Vector3 prusecik = xnautility.prusecikrovinaprimka(vrovina, lmys.Getfarpoint(), lmys.Getnearpoint());

			// The circle radius follows the distance from the origin to the intersection point.
			pol = (prusecik - cara[0].Position).Length();
			kruhspocti();

			// nastavenek kruhu
			cara[1].Position.X = prusecik.X;
			cara[1].Position.Y = prusecik.Y;
			cara[1].Position.Z = prusecik.Z;

			float kolecko = lmys.kolecko();

			// Each wheel notch raises or lowers the target height by 0.2 while X and Z follow the
			// intersection point.
			if (kolecko > 0)
				cara[2].Position.Y = cara[2].Position.Y + 0.2f;
			if (kolecko <0)
				cara[2].Position.Y = cara[2].Position.Y - 0.2f;

			cara[2].Position.X = cara[1].Position.X;
			cara[2].Position.Z = cara[1].Position.Z;

			// Returns true only when the mouse point, offset by the origin, differs from the
			// origin on both X and Y.
			if (mys.X + cara[0].Position.X != bodnula.X && mys.Y + cara[0].Position.Y != bodnula.Y)
				return true;
			else
				return false;
		}

		/// <summary>
		///   nacteni nove pozice lodice
		/// </summary>
		/// <returns>vrati vektor cile</returns>
		public Vector3 cilnacti()
		{
			//nastaveni noveho cilu
			if (mys != mysold)
				cil = cara[2].Position;
			else
				cil = bodnula;

			return cil;
		} 
		public static float cnull = 1000;
	}
}
