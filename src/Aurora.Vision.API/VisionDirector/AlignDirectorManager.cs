/*
 * Process-wide lazy singleton that holds one align director per sub-system, using the registry
 * inherited from the base manager.
 */
using VisionCommon;

namespace VisionDirector
{
    public class AlignDirectorManager : MotionDirectorManager
    {
        private static object _staticLock = new object();
        private static AlignDirectorManager _instance = null;

        public static AlignDirectorManager Instance
        {
            get
            {
                // The lock makes sure that concurrent first callers cannot each create and return
                // a different manager.
                lock (_staticLock)
                {
                    if (_instance == null)
                    {
                        _instance = new AlignDirectorManager();
                    }

                    return _instance;
                }
            }
        }
    }
}
