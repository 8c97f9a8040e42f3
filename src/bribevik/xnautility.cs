using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace bribevik
{
  internal class xnautility
  {
    /// <summary>
    /// Plane through three points as (A,B,C,D) with Ax+By+Cz+D=0; the normal is not normalised.
    /// E.g. (0,0,0),(1,0,0),(0,1,0) gives (0,0,1,0). Collinear points give a zero normal.
    /// </summary>
    public static Vector4 rovnicerovinyobecna(Vector3 a, Vector3 b, Vector3 c)
    {
      Vector3 u = b - a;
      Vector3 v = c - a;

      Vector3 normal = xnautility.soucinvektoru(u, v);
      float k = -(normal.X * a.X + normal.Y * a.Y + normal.Z * a.Z);
      return new Vector4(normal.X, normal.Y, normal.Z, k);
    }

    public static Vector3 soucinvektoru(Vector3 u, Vector3 v)
    {
      return new Vector3(u.Y * v.Z - u.Z * v.Y, u.Z * v.X - u.X * v.Z, u.X * v.Y - u.Y * v.X);
    }

    public static Vector3 prusecikrovinaprimka(Vector4 rovina, Vector3 primkaA, Vector3 primkaB)
    {
      //parametricke rovnice primky
      //x=x1+(x2-x1)*t
      //y=y1+(y2-y1)*t
      //z=z1+(z2-z1)*t
      Vector3 u = primkaB - primkaA;
      float a = rovina.X * u.X + rovina.Y * u.Y + rovina.Z * u.Z;
      float b = rovina.X * primkaA.X + rovina.Y * primkaA.Y + rovina.Z * primkaA.Z + rovina.W;
      // t solves the plane equation along the line; a is zero when the line is parallel to the
      // plane, and float division then gives infinite or NaN coordinates.
      float t = -b / a;

      // t=0 is primkaA and t=1 primkaB; the point is not limited to the segment.
      return new Vector3(u.X * t + primkaA.X, u.Y * t + primkaA.Y, u.Z * t + primkaA.Z);
    }

    public static float uhelrovinaprimka(Vector4 rovina, Vector3 primkaA, Vector3 primkaB)
    {
      Vector3 primka = primkaB - primkaA;
      Vector3 A = new Vector3(rovina.X, rovina.Y, rovina.Z);
      // The summed component product is the dot product, so this returns the cosine between the
      // line and the plane normal, not an angle.
      Vector3 vs = primka * A;
      return (float)((vs.X + vs.Y + vs.Z) / (Math.Sqrt(primka.LengthSquared()) * Math.Sqrt(A.LengthSquared())));
    }

    public static float uhelprimkaprimka(Vector3 primkaA0, Vector3 primkaB0, Vector3 primkaA, Vector3 primkaB)
    {
      Vector3 primka = primkaB - primkaA;
      Vector3 primkaprimka = primkaB0 - primkaA0;
      Vector3 vs = primka * primkaprimka;
      // Cosine of the angle between the two directions; reversing one line flips its sign.
      return (float)((vs.X + vs.Y + vs.Z) / (Math.Sqrt(primka.LengthSquared()) * Math.Sqrt(primkaprimka.LengthSquared())));
    }
    public static float vzdalenostbodrovina(Vector4 rovina, Vector3 bod)
    {
      // Dividing by the normal's length lets the plane be unnormalised, e.g. (0,0,2,-4) and point
      // (0,0,5) give |10-4|/2 = 3.
      return (float)(Math.Abs(rovina.X * bod.X + rovina.Y * bod.Y + rovina.Z * bod.Z + rovina.W) / Math.Sqrt(rovina.X * rovina.X + rovina.Y * rovina.Y + rovina.Z * rovina.Z));
    }
  }
  class xnautilitywiki
  {
    public static double GetSignedAngleBetween2DVectors(Vector3 FromVector, Vector3 DestVector, Vector3 DestVectorsRight)
    {
      FromVector.Normalize();
      DestVector.Normalize();
      DestVectorsRight.Normalize();
      float dot = Vector3.Dot(FromVector, DestVector);
      float rightdot = Vector3.Dot(FromVector, DestVectorsRight);

      // Clamping keeps rounding slightly past ±1 from making Acos return NaN.
      dot = MathHelper.Clamp(dot, -1, 1);
      double ACos = Math.Acos(dot);
      if (rightdot < 0)
      {
        //if rightdot is negativ it indecates that the dest is is on my left and because i want positiv
        //angle on the right and my right is always 0 degrees i add a minus to turn the ACos from 0 > 180
        // to a 0 > -180
        ACos = ACos * -1;
      }
      //return the value in radiants The x axis is zero in this example
      return ACos;
    }
    public static float UnsignedAngleBetweenTwoV3(Vector3 v1, Vector3 v2)
    {
      v1.Normalize();
      v2.Normalize();

      return (float)Math.Acos(MathHelper.Clamp(Vector3.Dot(v1, v2), -1, 1));
    }

     public static Vector3 CalculateDeflection( Vector3 CurrentVelocity,
                                              float Elasticity,
                                              Vector3 CollisionNormal)
    {
      //This computes the new deflection.
      return Elasticity *
          ((-2f * Vector3.Dot(CurrentVelocity, CollisionNormal) *
          CollisionNormal) + CurrentVelocity);
    }
 
    public static Vector3 RotateAroundPoint(Vector3 point, Vector3 originPoint, Vector3 rotationAxis, float radiansToRotate)
    {
      // get the vector form the origin position to the position we want to rotate
      Vector3 tempPosition = point - originPoint;

      // appy rotation to our temp using a rotation matrix
      Vector3 resultPosition = Vector3.Transform(tempPosition, Matrix.CreateFromAxisAngle(rotationAxis, radiansToRotate));

      // reset the origin
      resultPosition += originPoint;

      // now set the position to our new rotated position
      return resultPosition;
    }

    public static Matrix LookAt(Vector3 position, Vector3 lookat)
    {
      // The matrix starts as identity, so only the three axis rows are set, no translation is
      // added and the homogeneous element stays 1.
      Matrix m = Matrix.Identity;

      m.Forward = Vector3.Normalize(lookat - position);

      m.Right = Vector3.Normalize(Vector3.Cross(m.Forward, Vector3.Up));

      // Up is rebuilt from Right and Forward so all three axes are perpendicular; looking straight
      // up or down makes Right zero.
      m.Up = Vector3.Normalize(Vector3.Cross(m.Right, m.Forward));

      return m;

    }


  }
}
