/*
 * Teaching director: loads a sub-system's calibration recipe and teaching director recipe, which
 * the base class uses for its coordinate transforms.
 */
using VisionCommon;

namespace VisionDirector
{
    public class TeachingDirector : MotionDirector
    {
        public TeachingDirector(SubSysInfo subSysInfo) : base(subSysInfo)
        {
            _logger = new Aurora.Api.Logger(typeof(TeachingDirector).Name);
        }

        /// <summary>
        /// Called from the base constructor before the logger is set, and again on each recipe
        /// update event.
        /// </summary>
        protected override void UpdateRecipe()
        {
            if (_subSysInfo != null)
            {
                _calRecipe = VisionRecipeManager.GetCalRecipe(_subSysInfo);
                _directorRecipe = VisionRecipeManager.GetTeachingDirectorRecipe(_subSysInfo);
            }
        }
    }
}
