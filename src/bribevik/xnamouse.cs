using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace bribevik
{
	/// <summary>
	///   Trida pro nestavni bodu mysi  
	/// </summary>
	public class xnamouse
	{
		#region promenne
		/// <summary>
		///   posledni pozice mysi point
		/// </summary>
		private Point lastMouseLocation;
		/// <summary>
		///   posledni hodnota kolecka
		/// </summary>
		private int lastwheel;
		/// <summary>
		///   stav jestli se mys v poslednith 1/60 sekund hybala
		/// </summary>
		public bool stav = true;

		/// <summary>
		///   viewport ath najiti pozice mysi so sceny
		/// </summary>
		private Viewport viewport;

		/// <summary>
		///   kamera aby sme mohli najit pozici mysi ve scene
		/// </summary>
		private xnakamera kamera;

		/// <summary>
		///   pozice mysi pro presun mysi, stritka viciru
		/// </summary>
		private Point pozice = new Point();

		#endregion promenne


		/// <summary>
		///   kontruktor predavajici default hodnoty
		/// </summary>
		/// <param name="viewport"> viewport ath najiti pozice mysi so sceny</param>
		/// <param name="kamera">kamera aby sme mohli najit pozici mysi ve scene</param>
		public xnamouse(Viewport viewport, xnakamera kamera)
		{
			// The baseline is read here so that the first update does not report a jump from
			// (0,0).
			MouseState mouseState = Mouse.GetState();
			//load aktual state mouse
			lastMouseLocation = new Point(mouseState.X, mouseState.Y);
			lastwheel = Mouse.GetState().ScrollWheelValue;

			this.viewport = viewport;
			this.kamera = kamera;
		}

		/// <summary>
		///   vypni mys dokud node se mys nehybala
		/// </summary>
		public void releasepos()
		{
			// Makes the next update return a zero delta; it is used after the cursor is moved by
			// code.
			stav = false;
		}

		/// <summary>
		///   ulodeni pozice mysi
		/// </summary>
		public void getpos()
		{
			pozice = new Point(Mouse.GetState().X, Mouse.GetState().Y);
		}

		/// <summary>
		///   nastaveni pozice mysi podlea ulozene pozice
		/// </summary>
		public void setpos()
		{
			// Moves the cursor back to the point saved by getpos.
			Mouse.SetPosition(pozice.X, pozice.Y);
		}

		/// <summary>
		///   metoda pro updatnuti vektoru mysi za poslednich 1/60 sekudny
		/// </summary>
		public Point update()
		{
			Point mouseLocation = new Point(0, 0);
			MouseState mouseState = Mouse.GetState();

			// The delta is last minus current, so moving right or down gives negative values.
			if (stav == true)
				mouseLocation = new Point(lastMouseLocation.X - mouseState.X,
	lastMouseLocation.Y - mouseState.Y);

			lastMouseLocation = new Point(mouseState.X, mouseState.Y);


			// The flag is reset after every call, so releasepos affects only the next update.
			stav = true;

			return mouseLocation;
		}

		/// <summary>
		///   update pouze pro kolecko
		/// </summary>
		public float kolecko()
		{
			// Returns +1.5 or -1.5 for the direction of a wheel change since the last call,
			// whatever its size, and 0 when there is none.
			int stavwheel = Mouse.GetState().ScrollWheelValue;

			float returnvalue = 0;
			if (stavwheel > lastwheel)
				returnvalue = 1.5f;
			else if (stavwheel < lastwheel)
				returnvalue = -1.5f;

			lastwheel = Mouse.GetState().ScrollWheelValue;
			return returnvalue;
		}

		/// <summary>
		///   pozice na ose z nizky bod
		/// </summary>
		public Vector3 Getnearpoint()
		{
			Vector2 position = new Vector2(Mouse.GetState().X,
				Mouse.GetState().Y);

			Vector3 organpos = new Vector3(position, 0);
			Vector3 farpos = new Vector3(position, 1);

			// Depth 0 unprojects onto the near plane and depth 1 onto the far plane; here only the
			// near point is returned.
			organpos = viewport.Unproject(organpos, kamera.Projection,
				  kamera.View, Matrix.Identity);
			farpos = viewport.Unproject(farpos, kamera.Projection,
				  kamera.View, Matrix.Identity);

			return organpos;
		}


		/// <summary>
		///   pozice na ose z nejvyssi bod
		/// </summary>
		public Vector3 Getfarpoint()
		{
			Vector2 position = new Vector2(Mouse.GetState().X,
				Mouse.GetState().Y);

			Vector3 organpos = new Vector3(position, 0);
			Vector3 farpos = new Vector3(position, 1);
			organpos = viewport.Unproject(organpos, kamera.Projection,
				  kamera.View, Matrix.Identity);
			farpos = viewport.Unproject(farpos, kamera.Projection,
				  kamera.View, Matrix.Identity);

			return farpos;
		}

		/// <summary>
		///   smer mysi
		/// </summary>
		public Vector3 Getdirection()
		{
			Vector2 position = new Vector2(Mouse.GetState().X,
				Mouse.GetState().Y);

			Vector3 organpos = new Vector3(position, 0);
			Vector3 farpos = new Vector3(position, 1);
			organpos = viewport.Unproject(organpos, kamera.Projection,
				  kamera.View, Matrix.Identity);
			farpos = viewport.Unproject(farpos, kamera.Projection,
				 kamera.View, Matrix.Identity);

			return farpos - organpos;
		}

		/// <summary>
		///   vektor mysi
		/// </summary>
		public Ray GetMouseRay(Viewport viewport, xnakamera kam)
		{
			Vector2 position = new Vector2(Mouse.GetState().X,
				Mouse.GetState().Y);

			Vector3 organpos = new Vector3(position, 0);
			Vector3 farpos = new Vector3(position, 1);
			organpos = viewport.Unproject(organpos, kam.Projection,
				  kam.View, Matrix.Identity);
			farpos = viewport.Unproject(farpos, kam.Projection,
				  kam.View, Matrix.Identity);

			// you may need to normalize this vector
			Vector3 rayDirection = farpos - organpos;

			// A zero direction, when near and far points match, would give NaN after normalizing.
			rayDirection.Normalize();

			return new Ray(organpos, rayDirection);
		}

	}
}
