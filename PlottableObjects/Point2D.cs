/*
 * A mutable float 2D vector that serves as both a point and a direction. Its operators return new
 * instances and leave their operands unchanged, while Rotate changes the vector in place.
 */
using System.Drawing;

namespace PlottableObjects {
	public class Point2D {
		public float	x;
		public float	y;

		public Point2D() {
			x = 0; y = 0;
		}

		public Point2D(float xx, float yy) {
			x = xx; y = yy;
		}

		public static Point2D operator +(Point2D p1, Point2D p2) {
			return new Point2D(p1.x + p2.x, p1.y + p2.y);
		}

		public static Point2D operator -(Point2D p1, Point2D p2) {
			return new Point2D(p1.x - p2.x, p1.y - p2.y);
		}

		public static Point2D operator *(Point2D pt, float d) {
			return new Point2D(pt.x * d, pt.y * d);
		}

		/// <summary>
		/// Dot product of the two vectors.
		/// </summary>
		public static float operator *(Point2D p1, Point2D p2) {
			return p1.x * p2.x + p1.y * p2.y;
		}

		public Point ToInt() {
			return new Point((int)x, (int)y);
		}

		// magnitude of vector
		public static float operator !(Point2D pt) {
			return (float)System.Math.Sqrt(pt.x * pt.x + pt.y * pt.y);
		}

		public float Dist(Point2D pt) {
			float x = this.x - pt.x;
			float y = this.y - pt.y;
			return (float)System.Math.Sqrt(x*x + y*y);
		}
			
		public float Cos(Point2D pt) {	// cos between vectors
			// Dot product divided by the product of the lengths; a zero-length vector makes the
			// float division yield NaN or infinity rather than throw.
			return (this * pt) / (!this * !pt);
		}

		/// <summary>
		/// Rotates in place by a radians using the standard rotation matrix, keeping the original x
		/// in xx and yy before overwriting it.
		/// </summary>
		void Rotate(float a) {
			float cos = (float)System.Math.Cos(a);
			float sin = (float)System.Math.Sin(a);
			float xx = x*cos;
			float yy = x*sin;
			x = xx - y * sin;
			y = yy + y * cos;
		}
	}
}
