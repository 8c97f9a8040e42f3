/*
 * Implements an orbit camera: pohled places the eye on a sphere of the current radius around
 * target, using the two rotation angles. View and Projection are built from that state on each
 * access. Rotate, Zoom and centrum change the angles, radius or target and then call pohled; a
 * change made directly to the public fields takes effect only at the next pohled call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace bribevik
{
    public class xnakamera
    {
        private GraphicsDevice graphicsdevice;
        /// <summary>
        /// Default orbit distance, restored by centrum.
        /// </summary>
        private const  float CRADIUS=50.0f;
        /// <summary>
        /// Copy of the constructor's position, assigned back by centrum before pohled runs.
        /// </summary>
        private Vector3 centrumposition;
                public Matrix World
        {
            get
            {
                return Matrix.Identity;
            }
        }
        public Matrix View
        {
            get
            {
                     return Matrix.CreateLookAt(position, target, upVector);
               
            }
        }

        public Matrix Projection
        {
            get
            {
                // The aspect ratio is read from the device viewport on each access, so it follows
                // viewport changes.
                return Matrix.CreatePerspectiveFieldOfView(fov, graphicsdevice.Viewport.AspectRatio, nearClip, farClip);
            }
        }
        public float x = 0;
        public float y = 0;
        public float z = 0;
       
        float fov =MathHelper.ToRadians(45.0f);
        public float nearClip = 10f;
        public float farClip = 1000.0f;
        public Vector3 position = new Vector3(20,5, 13);
        public Vector3 target = new Vector3(0, 0, 1);
        private Vector3 upVector = new Vector3(0f, 0f, 1);
        // horizontal rotation of the camera
        public float hRotation = 0;

        // vertical rotation of the camera
        public float vRotation = 0;

        // distance between the camera and the target
        public float radius = CRADIUS;

      

        public xnakamera(GraphicsDevice graphicsdevice, Vector3 position)
        {
            this.position = position;
            this.centrumposition = new Vector3(position.X,position.Y,position.Z);
            this.graphicsdevice = graphicsdevice;
            this.pohled();

        }
        public void centrum()
        {
                position = centrumposition;
                target = new Vector3(0, 0, 0);
                upVector = new Vector3(0f, 0f, 1);
                hRotation = 0;
                vRotation = 0;
                radius = CRADIUS;
                this.pohled();
        }
        #region Methods

        public void Rotate(float h, float v)
        {
            hRotation += h;
            vRotation += v;
            this.pohled();
        }

        /// <summary>
        /// Example: radius 50 with dist -60 gives -10, which is clamped to 0.01, so the camera
        /// stays on the near side of the target.
        /// </summary>
        public void Zoom(float dist)
        {
            radius += dist;

            // checking that the zoom distance does not get over-or-under values
            if (radius < 0.01f) radius = 0.01f;
                this.pohled();
            
        }
        
        /// <summary>
        /// vRotation is the elevation toward +Y and hRotation the turn in the X-Z plane: radius 50
        /// with both angles 0 gives the offset (50, 0, 0), and vRotation π/2 gives (0, 50, 0).
        /// </summary>
        public void  pohled()
        {
            position.X = (float)(radius * Math.Cos(vRotation) * Math.Cos(hRotation));
            position.Y = (float)(radius * Math.Sin(vRotation));
            position.Z = (float)(radius * Math.Cos(vRotation) * Math.Sin(hRotation));
           
            // Wrapping happens after the position is computed and adds or subtracts 2π only once,
            // so an angle more than 2π out of range needs further calls to settle.
            hRotation = hRotation > MathHelper.TwoPi ? hRotation - MathHelper.TwoPi : hRotation;
            hRotation = hRotation < 0 ? hRotation + MathHelper.TwoPi : hRotation;
            
            vRotation = vRotation > MathHelper.TwoPi ? vRotation - MathHelper.TwoPi : vRotation;
            vRotation = vRotation < 0 ? vRotation + MathHelper.TwoPi : vRotation;

            // fixing upVector direction if the camera is at the bottom or at the top
            upVector = vRotation > Math.PI / 2 && vRotation < 3 * Math.PI / 2
                           ? new Vector3(0, -1, 0)
                           : new Vector3(0, 1, 0);

            // Adding target last centers the orbit on it rather than on the origin.
            position += target;
        }


        #endregion
        
    }
}
