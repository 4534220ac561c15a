/*
 * Align director: loads a sub-system's calibration recipe and align director recipe, which the
 * base class uses to turn motion positions into that sub-system's axis directions.
 */
using VisionCommon;

namespace VisionDirector
{
    public class AlignDirector : MotionDirector
    {
        public AlignDirector(SubSysInfo subSysInfo) : base(subSysInfo)
        {
            _logger = new Aurora.Api.Logger(typeof(AlignDirector).Name);
        }

        /// <summary>
        /// The base constructor calls this before the logger above is set, and each recipe update
        /// event calls it again.
        /// </summary>
        protected override void UpdateRecipe()
        {
            if (_subSysInfo != null)
            {
                _calRecipe = VisionRecipeManager.GetCalRecipe(_subSysInfo);
                _directorRecipe = VisionRecipeManager.GetAlignDirectorRecipe(_subSysInfo);
            }
        }
    }
}
