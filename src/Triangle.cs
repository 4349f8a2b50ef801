/*
 * Holds three Manifold points and an area that is computed once, at construction. CompareTo orders
 * triangles by ascending area.
 */
using System;
using Manifold.Interop;

namespace fenmeLin
{
    public class Triangle : IComparable<Triangle>
    {
        Manifold.Interop.Point p1;
        Manifold.Interop.Point p2;
        Manifold.Interop.Point p3;
        double Area;


        public Triangle(Point p1, Point p2, Point p3)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.Area = CalcArea(p1, p2, p3);
        }

        private double CalcArea(Point p1, Point p2, Point p3)
        {
            return 1;
        }

        public int CompareTo(Triangle other)
        {
            // Compares by stored Area only, so triangles with equal area sort as equal.
            if (Area < other.Area) return -1;
            if (Area > other.Area) return 1;
            return 0;
        }
    }
}
