/*
 * Holds one line segment as two colored vertices and draws it as a single line through every pass
 * of the given effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace bribevik
{
    class dxcara
    {
        /// <summary>
        /// Index 0 is the start point and index 1 the end point; the one-primitive line strip in
        /// kresli uses both.
        /// </summary>
        VertexPositionColor[] cara = new VertexPositionColor[2];

        public  dxcara(Vector3 bodA,Vector3 bodB, Color color)
        {
            cara[0].Color = color;
            cara[1].Color = color;
            cara[0].Position = bodA;
            cara[1].Position = bodB;
        }
        /// <summary>
        /// The end vertex gets color2, so the drawn color shifts from color to color2 along the
        /// segment.
        /// </summary>
        public dxcara(Vector3 bodA, Vector3 bodB, Color color,Color color2)
        {
            cara[0].Color = color;
            cara[1].Color = color2;
            cara[0].Position = bodA;
            cara[1].Position = bodB;
        }
        /// <summary>
        /// Caller must set the effect's matrices first. A new VertexDeclaration is built on every
        /// pass of every draw and disposed after it.
        /// </summary>
        public void kresli(GraphicsDevice dev,Effect effect)
        {

            effect.Begin();
            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Begin();
                dev.VertexDeclaration = new VertexDeclaration(dev, VertexPositionColor.VertexElements);
                // A primitive count of 1 from offset 0 uses both array entries as one segment.
                dev.DrawUserPrimitives(PrimitiveType.LineStrip, cara, 0, 1);
                dev.VertexDeclaration.Dispose();
                pass.End();
            }
            effect.End();
        }
    }
}
