using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace bribevik
{
	/// <summary>
	///   zakladni trida modelu, jeho nacteni, umisteni a kresleni
	/// </summary>
	public class xnamodel
	{
		#region promenne

		/// <summary>
		///   soubor modelu
		/// </summary>
		public string soubor;
		/// <summary>
		///   pozice modelu v 3D prostoru
		/// </summary>
		public Vector3 position;
		/// <summary>
		///   natoceni modelu, nos modelu je osa +Z
		/// </summary>
		protected Quaternion rotateq;
		/// <summary>
		///   nacteny model
		/// </summary>
		protected Model model;
		/// <summary>
		///   meritko modelu
		/// </summary>
		protected float scale;

		#endregion promenne

		#region konstruktor

		/// <summary>
		///   nacteni modelu
		/// </summary>
		/// <param name="soubor">soubor modelu v adresari model</param>
		/// <param name="content">ContentManager pro nacteni souboru</param>
		/// <param name="position">pozice modelu v 3D prostoru</param>
		/// <param name="rotate">natoceni, uhly kolem os X, Y a Z</param>
		/// <param name="scale">meritko</param>
		public xnamodel(string soubor, ContentManager content, Vector3 position, Vector3 rotate, float scale, GraphicsDevice graphicsdevice, Effect effect)
		{
			this.soubor = soubor;
			this.position = position;
			this.scale = scale;
			rotateq = Quaternion.CreateFromYawPitchRoll(rotate.Y, rotate.X, rotate.Z);

			model = content.Load<Model>("model\\" + soubor);
		}

		#endregion konstruktor

		#region functions

		/// <summary>
		///   matice sveta modelu: meritko, natoceni a posun na pozici
		/// </summary>
		public Matrix matrixmodel()
		{
			return Matrix.CreateScale(scale) * Matrix.CreateFromQuaternion(rotateq) * Matrix.CreateTranslation(position);
		}

		/// <summary>
		///   kresleni modelu
		/// </summary>
		/// <param name="kam">kamera</param>
		public void DrawModel(xnakamera kam)
		{
			Matrix[] transforms = new Matrix[model.Bones.Count];
			model.CopyAbsoluteBoneTransformsTo(transforms);

			foreach (ModelMesh mesh in model.Meshes)
			{
				foreach (BasicEffect effecta in mesh.Effects)
				{
					effecta.EnableDefaultLighting();
					effecta.World = transforms[mesh.ParentBone.Index] * matrixmodel();
					effecta.View = kam.View;
					effecta.Projection = kam.Projection;
				}
				mesh.Draw();
			}
		}

		#endregion functions
	}
}
