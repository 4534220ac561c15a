/*
 * Answers recipe queries by opening and deserializing the recipe file again on every call, with
 * nothing cached. Edits therefore take effect immediately, but each call pays for a full parse.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace VisionCommon
{
    public static class VisionRecipeManager
    {
        public static List<eUnitId> GetUnitIds()
        {
            // Each unit is listed once, in the order it first appears in the file.
            return Load().SubSys.Select(subSys => subSys.UnitId).Distinct().ToList();
        }
        public static List<SubSysInfo> GetSubSysInfos(eUnitId unitId)
        {
            // The items are the SubSysRecipe objects themselves, typed as their base class.
            return Load().SubSys.Where(subSys => subSys.UnitId == unitId).ToList<SubSysInfo>();
        }
        public static CalRecipe GetCalRecipe(SubSysInfo subSysInfo)
        {
            return Find(subSysInfo).CalRecipe;
        }
        public static DirectorRecipe GetTeachingDirectorRecipe(SubSysInfo subSysInfo)
        {
            return Find(subSysInfo).TeachingDirectorRecipe;
        }
        public static DirectorRecipe GetAlignDirectorRecipe(SubSysInfo subSysInfo)
        {
            return Find(subSysInfo).AlignDirectorRecipe;
        }

        /// <summary>
        /// First throws InvalidOperationException when no entry matches; when two entries match,
        /// the earlier one wins.
        /// </summary>
        private static SubSysRecipe Find(SubSysInfo subSysInfo)
        {
            return Load().SubSys.First(subSys => subSys.Equals(subSysInfo));
        }
        private static VisionRecipe Load()
        {
            // A missing file throws FileNotFoundException here, in every public method.
            using (var stream = File.OpenRead(VisionEnv.RecipeFile))
            {
                return (VisionRecipe)new XmlSerializer(typeof(VisionRecipe)).Deserialize(stream);
            }
        }
    }
}
