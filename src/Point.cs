/*
 * Mutable 2D point; length is its distance from the origin, e.g. (3,4) gives 5.
 */
using UnityEngine;

public class Point
{
		public float x;
		public float y;

		public Point(float inX, float inY)
		{
				x = inX;
				y = inY;
		}
		
		public float length
		{
				get
				{
						return Mathf.Sqrt (x * x + y * y);
				}
		}
		
		public void setTo(float inX, float inY)
		{
				x = inX;
				y = inY;
		}
}
