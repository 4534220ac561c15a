/*
 * Process-wide lazy singleton that holds one teaching director per sub-system, using the registry
 * inherited from the base manager.
 */
using VisionCommon;

namespace VisionDirector
{
    public class TeachingDirectorManager : MotionDirectorManager
    {
        private static object _staticLock = new object();
        private static TeachingDirectorManager _instance = null;

        public static TeachingDirectorManager Instance
        {
            get
            {
                // The lock around the check makes creation happen once, even when the first
                // accesses come from several threads.
                lock (_staticLock)
                {
                    if (_instance == null)
                    {
                        _instance = new TeachingDirectorManager();
                    }

                    return _instance;
                }
            }
        }
    }
}
