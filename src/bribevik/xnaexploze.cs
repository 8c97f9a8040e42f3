/*
 * Keeps one burst of explosion particles drawn with a single texture. The first addexploze call
 * records the game time in ticks, and each call adds particles at a point, each with a random
 * direction and speed. Draw renders every stored particle, and skoncit reports when the burst has
 * run its course.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.GamerServices;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Media;

using bribevik;

namespace bribevik
{
    public class xnaexploze
    {
        Texture2D textura;
        /// <summary>
        /// Game-time ticks at the first addexploze call. A value of 0 means nothing has started, so
        /// skoncit returns false and Draw draws nothing.
        /// </summary>
        long start = 0;
        public struct ParticleData
        {
            public float birth,maxage;
            public Vector2 startpos,accelaration,smer,position;
            public float scale;
            public Color barva;
        }
        
        List<ParticleData> particleList = new List<ParticleData>();
        Random randomizer = new Random();

        public xnaexploze(ContentManager content)
        {
            textura = content.Load<Texture2D>("model\\exploze");
        }
        public void addexploze(Vector2 explosionPos, int numberOfParticles,float size,float maxAge,GameTime gameTime)
        {
            // Only the first call sets start, so later bursts do not push back the moment skoncit
            // measures from.
            if(start==0)start = gameTime.TotalGameTime.Ticks;
            for (int i = 0; i < numberOfParticles; i++)
                addexplozeparticle(explosionPos,size,maxAge,gameTime);
        }
        void addexplozeparticle(Vector2 explosionpos,float explosionvelikost,float maxage,GameTime gtime)
        {
            ParticleData p=new ParticleData();
            p.startpos = explosionpos;
            p.position = p.startpos;
            // Birth is stored in milliseconds, while start is kept in ticks.
            p.birth = (float)gtime.TotalGameTime.TotalMilliseconds;
            p.maxage = maxage;
            p.scale = 0.25f;
            p.barva=Color.White;
            
            //rychlost a smer
            float velocity = (float)randomizer.NextDouble() * explosionvelikost;
            // Speed is uniform in [0, explosionvelikost). The vector is rotated by a whole-degree
            // angle from 0 to 359, so speed 5 at 90 degrees gives about (0, 5).
            Vector2 direction = new Vector2(velocity, 0);
            float angle = MathHelper.ToRadians(randomizer.Next(360));
            direction = Vector2.Transform(direction, Matrix.CreateRotationZ(angle));
            p.smer = direction;
            // Acceleration is three times the direction vector.
            p.accelaration = 3*p.smer;
            particleList.Add(p);
        }

        public bool skoncit(GameTime gtime)
        {
            if (start > 0)
            {

                // A tick is 100 ns, so 1,000,000 ticks is 100 ms of game time after the first
                // burst started.
                if (gtime.TotalGameTime.Ticks - 1000000 > start)
                    return true;
                else
                    return false;
            }
            return false;

        }
        public void Draw(SpriteBatch sprit)
        {
            if (start > 0)
            {
                for (int i = 0; i < particleList.Count; i++)
                {
                    ParticleData par = particleList[i];
                    // Position is drawn unchanged each frame. The origin (256, 256) is the pivot
                    // for rotation and scale, scale 0.25 shrinks the texture, and the loop index i
                    // is passed as the rotation in radians, so each particle is turned
                    // differently.
                    sprit.Draw(textura, par.position, null, par.barva, i, new Vector2(256, 256), par.scale, SpriteEffects.None, 1);
                }
            }

        }
    }
}
