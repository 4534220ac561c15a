/*
 * Defines the recipe XML: a root holding repeated SubSys elements without a wrapper element, each
 * with UnitId and SubSysId attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VisionCommon
{
    public class VisionRecipe
    {
        [XmlElement]
        public List<SubSysRecipe> SubSys { get; set; }
    }

    /// <summary>
    /// Calibration, teaching and align settings are child elements that each hold one CoordSystem;
    /// a child missing from the file deserializes as null.
    /// </summary>
    public class SubSysRecipe : SubSysInfo
    {
        public CalRecipe CalRecipe { get; set; }
        public DirectorRecipe TeachingDirectorRecipe { get; set; }
        public DirectorRecipe AlignDirectorRecipe { get; set; }
    }

    public class CalRecipe
    {
        public CoordSystem CoordSystem { get; set; }
    }

    public class DirectorRecipe
    {
        public CoordSystem CoordSystem { get; set; }
    }
}
