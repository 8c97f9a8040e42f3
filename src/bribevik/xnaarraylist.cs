/*
 * Keeps a list of models and applies lookup, ray picking, movement, cursor updates and drawing to
 * each of them in list order. Each loop casts its elements to xnamodel, xnamodeladv or xnaship, as
 * that method needs, so an element of another type makes that loop throw. The picking methods and
 * clickdelete share the per-model cursor state: a hit clears the cursors of the models that were
 * not hit, and kursorposun and cilnacti then act on every model.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using System.Windows.Forms;
using System.Collections;

namespace bribevik
{
    public class xnaarraylist : System.Collections.ArrayList
    {
        public int index;
        
        public xnaarraylist()
        {

        }
        /// <summary>
        /// Returns the first element whose soubor equals the argument by string value, or null when
        /// nothing matches or the list is empty.
        /// </summary>
        public Object najdi(String soubor)
        {
            Object vratit = null;
            foreach (xnamodel mod in this)
            {
                if (mod.soubor == soubor)
                {
                    vratit = mod;
                    break;

                }
            }
            return vratit;

        }
        /// <summary>
        /// Stops at the first model the ray hits, then clears the cursor of every other model, so
        /// only the hit one keeps its cursor; on a miss nothing is cleared and false is returned.
        /// </summary>
        public Boolean RayIntersectsModel(Ray ray, xnamouse mys, Viewport viewport, xnakamera kam)
        {
            Boolean clicked = false;
            xnamodel rclick = null;
            xnamodeladv temp;
            foreach (Object obj in this)
            {
                temp = (xnamodeladv)obj;
                if (temp.RayIntersectsModel(ray, mys, viewport, kam))
                {
                    clicked = true;
                    rclick = temp;
                    break;
                }

            }
            if (clicked)
            {

                foreach (Object obj in this)
                {
                    temp = (xnamodeladv)obj;
                    if (temp != rclick) temp.kursordelete();

                }

            }

            return clicked;
        }
         /// <summary>
         /// Clears every cursor before testing, so a miss leaves all cursors cleared; testing stops
         /// at the first hit.
         /// </summary>
         public Boolean RayIntersectsModeclickonly(Ray ray, xnamouse mys, Viewport viewport, xnakamera kam)
        {
            Boolean clicked = false;
            xnamodeladv temp;

            foreach (Object obj in this)
            {
                temp = (xnamodeladv)obj;
                temp.kursordelete();
            }

            foreach (Object obj in this)
            {
                temp = (xnamodeladv)obj;
                if (temp.RayIntersectsModelclickonly(ray, mys, viewport, kam))
                {
                    clicked = true;
                    break;
                }

            }
           
            return clicked;
        }
         public void clickdelete()
         {
             foreach (xnamodeladv obj in this) obj.kursordelete();


         }
         public void kursorposun(xnamouse mys)
         {
             foreach (xnamodeladv obj in this) obj.kursorposun(mys);
         }
        public void pohyb(xnakamera kam, GraphicsDevice dev, params xnaarraylist[] amodel)
        {
             foreach (xnamodeladv model in this)
             {
                 model.pohyb(kam, dev,amodel);
             }
        }
         public void cilnacti()
         {
             foreach (xnamodeladv model in this) model.cilnacti();
         }
         /// <summary>
         /// Because the start bound is 1000000, a model that far away or farther is never returned,
         /// and an empty list gives null. The strict comparison keeps the earlier model on a tie:
         /// distances 5, 3, 3 return the second model.
         /// </summary>
         public xnamodeladv nearest(Vector3 v)
         {
             float near = 1000000;
             xnamodeladv re = null; 
             foreach (xnamodeladv model in this) 
                 if ((model.position - v).Length() < near)
                 {
                     re = model;
                     near=(model.position-v).Length();
                 }
             return re;
         }
        
        
            /// <summary>
            /// Each element must be an xnaship here, a narrower type than the other loops need.
            /// </summary>
            public  void DrawModel(xnakamera kam, GraphicsDevice dev,BasicEffect effect)
            {
                foreach (xnamodeladv model in  this) ((xnaship)model).DrawModel(kam,dev,effect);
            }
            public void DrawModelsprite(SpriteBatch sprit, SpriteFont font)
            {
                foreach (xnamodeladv model in this) ((xnaship)model).DrawModelsprite(sprit, font);
            }
        
    }
}
