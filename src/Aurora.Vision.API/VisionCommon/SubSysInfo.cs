/*
 * Identifies a sub-system by unit and number, with value equality on those two fields.
 */
using System;
using System.Xml.Serialization;

namespace VisionCommon
{
    public enum eUnitId
    {
        Unit1,
        Unit2,
    }

    public class SubSysInfo
    {
        [XmlAttribute] public eUnitId UnitId { get; set; }
        [XmlAttribute] public int SubSysId { get; set; }

        /// <summary>
        /// The is-test also accepts derived types, so a SubSysRecipe read from the file equals a
        /// plain SubSysInfo that has the same two values.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SubSysInfo other && other.UnitId == UnitId && other.SubSysId == SubSysId;
        }
        public override int GetHashCode()
        {
            return HashCode.Combine(UnitId, SubSysId);
        }
    }
}
