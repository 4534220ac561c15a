/*
 * Thread-safe registry that maps each sub-system to its motion director. It is shared through the
 * align and teaching singleton subclasses.
 */
using VisionCommon;
using System.Collections.Generic;

namespace VisionDirector
{
    public class MotionDirectorManager
    {
        readonly object _objectLock = new object();
        private Dictionary<SubSysInfo, MotionDirector> _directors = new Dictionary<SubSysInfo, MotionDirector>();

        public void SetDirector(SubSysInfo subSysInfo, MotionDirector director)
        {
            lock (_objectLock)
            {
                // The first registration for a key wins, and a later director for the same
                // sub-system is ignored.
                if (_directors.ContainsKey(subSysInfo) == false)
                {
                    _directors.Add(subSysInfo, director);
                }
            }
        }
        public MotionDirector GetDirector(SubSysInfo subSysInfo)
        {
            lock (_objectLock)
            {
                if (_directors.ContainsKey(subSysInfo))
                    return _directors[subSysInfo];
            }
            // Null means no director is registered, for example when Register failed before
            // reaching this sub-system.
            return null;
        }
    }
}
