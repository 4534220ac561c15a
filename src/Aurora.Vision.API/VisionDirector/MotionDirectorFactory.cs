/*
 * At startup, creates one teaching director and one align director for every sub-system of every
 * unit in the recipes. Each is stored in its singleton manager.
 */
using System;
using System.Reflection;
using VisionCommon;

namespace VisionDirector
{
    public static class MotionDirectorFactory
    {
        static Aurora.Api.Logger _logger = new Aurora.Api.Logger(typeof(MotionDirectorFactory).Name);
        public static void Register()
        {
            try
            {
                VersionChecker.Print(Assembly.GetExecutingAssembly().GetName());
                var unitIds = VisionRecipeManager.GetUnitIds();
                // Units and their sub-systems come from the recipe manager, so only configured
                // sub-systems get directors.
                foreach (eUnitId unitId in unitIds)
                {
                    var subSysInfos = VisionRecipeManager.GetSubSysInfos(unitId);
                    foreach (SubSysInfo subSysInfo in subSysInfos)
                    {
                        CreateTeachingDirector(subSysInfo);
                        CreateAlignDirector(subSysInfo);
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.FuncE(ex.Message, nameof(Register));
            }
        }


        private static void CreateTeachingDirector(SubSysInfo subSysInfo)
        {
            TeachingDirectorManager.Instance.SetDirector(subSysInfo, new TeachingDirector(subSysInfo));
        }
        private static void CreateAlignDirector(SubSysInfo subSysInfo)
        {
            AlignDirectorManager.Instance.SetDirector(subSysInfo, new AlignDirector(subSysInfo));
        }
    }
}
