/*
 * Holds per-axis factors read from XML and multiplies motion deltas by them. X and Y are
 * multiplied by both a calibration system and a director system, while T and Z use one system. For
 * example, point (1,2) with calibration Y=-1 and director Y=1 becomes (1,-2).
 */
using System.Xml.Serialization;

namespace VisionCommon
{
    public class CoordSystem
    {
        /// <summary>
        /// Every factor defaults to 1, so an axis whose attribute is left out of the XML passes its
        /// value through unchanged.
        /// </summary>
        [XmlAttribute] public int X { get; set; } = 1;
        [XmlAttribute] public int Y { get; set; } = 1;
        [XmlAttribute] public int T { get; set; } = 1;
        [XmlAttribute] public int Z { get; set; } = 1;

        public static MotionPoint ApplyDirection(MotionPoint point, CoordSystem calCoordSystem, CoordSystem directorCoordSystem)
        {
            return new MotionPoint(point.X * calCoordSystem.X * directorCoordSystem.X, point.Y * calCoordSystem.Y * directorCoordSystem.Y);
        }
        public static double ApplyDirectionT(double deltaT, CoordSystem coordSystem)
        {
            return deltaT * coordSystem.T;
        }
        public static double ApplyDirectionZ(double deltaZ, CoordSystem coordSystem)
        {
            return deltaZ * coordSystem.Z;
        }
    }
}
