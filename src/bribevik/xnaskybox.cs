/*
 * Loads a skybox model by file name from the content folder. It draws every mesh with the camera's
 * view and projection, placing each one through its bone transform, a fixed offset and a
 * fourteenfold scale.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace bribevik
{
    /// <summary>
    /// skybox prostredi
    /// </summary>
    class xnaskybox
    {



        Model skybox;

        Vector3 position = new Vector3(1, 1, 1);

        /// <summary>
        /// konstruktor skyboxu
        /// </summary>
        public xnaskybox(string soubor,ContentManager content)
        {

            skybox = content.Load<Model>("model\\skybox\\" + soubor);

        }

        public void Draw(xnakamera kam, GraphicsDevice dev, BasicEffect effect)
        {


            Matrix[] transforms = new Matrix[skybox.Bones.Count];
            skybox.CopyAbsoluteBoneTransformsTo(transforms);



            foreach (ModelMesh mesh in skybox.Meshes)
            {

                foreach (BasicEffect effecta in mesh.Effects)
                {
                    // The bone transform comes first, then the offset, then the scale, so the
                    // offset is scaled too: a vertex at the origin ends at (14, 14, 14).
                    effecta.World = transforms[mesh.ParentBone.Index] * Matrix.CreateTranslation(position) * Matrix.CreateScale(14, 14, 14);
                    effecta.View = kam.View;
                    effecta.Projection = kam.Projection;

                }
                mesh.Draw();

            }




        }






    }
}
