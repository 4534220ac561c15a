/*
 * An immutable pair of doubles; StaticPoint and MotionPoint add nothing but a distinct type, such
 * as the MotionPoint that CoordSystem.ApplyDirection takes and returns.
 */
namespace VisionCommon
{
    public class DoublePoint
    {
        public DoublePoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    public class StaticPoint : DoublePoint
    {
        public StaticPoint(double x, double y) : base(x, y) { }
    }

    public class MotionPoint : DoublePoint
    {
        public MotionPoint(double x, double y) : base(x, y) { }
    }
}
