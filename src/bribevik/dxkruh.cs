using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace bribevik
{
	/// <summary>
	///   trida pro vykresleni kruhu
	/// </summary>
	class dxkruh
	{
		private const float CY = 1;

		private const int CNKRUH = 360;

		private float pol = 24;

		private VertexPositionColor[] kruh = new VertexPositionColor[CNKRUH];

		private Vector3 bod = new Vector3();

		/// <summary>
		///   metoda pro vykresleni prosteho kruhu s pouziti obvodu
		/// </summary>
		/// <param name="x">postavena osa x</param>
		/// <param name="y">postavena osa y</param>
		/// <param name="z">postavena osa z</param>
		/// <param name="pol">polomer kruhu</param>
		public dxkruh(float x, float y, float z, float pol)
		{
			bod = new Vector3(x, y, z);
			this.pol = pol;

			kruhspocti();
		}

		private void kruhspocti()
		{
			// Math.Sin takes radians, so i = 0..359 are 360 scattered radian angles on the circle
			// rather than one degree apart; it is drawn as points.
			for (int i = 0; i < CNKRUH; i++)
			{
				kruh[i].Color = Color.Red;
				kruh[i].Position.X = bod.X + (float)(pol * Math.Sin(i));
				kruh[i].Position.Z = bod.Z + (float)(pol * Math.Cos(i));
				kruh[i].Position.Y = bod.Y;
			}
		}

		/// <summary>
		///   metoda pro kresleni
		/// </summary>
		/// <param name="dev">graficke zarizeni</param>
		public void kresli(GraphicsDevice dev)
		{
			//kresleni okruhu
			dev.VertexDeclaration = new VertexDeclaration(dev, VertexPositionColor.VertexElements);
			dev.DrawUserPrimitives(PrimitiveType.PointList, kruh, 0, CNKRUH);
			dev.VertexDeclaration.Dispose();
		}
	}
}
