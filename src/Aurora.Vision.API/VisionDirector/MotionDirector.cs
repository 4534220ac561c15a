/*
 * Base for directors that map positions and deltas into a sub-system's motion coordinate system.
 * Subclasses supply the recipes through UpdateRecipe. The constructor loads them once and then
 * subscribes so that each recipe update event reloads them. ApplyDirection calls send X and Y
 * through both calibration and director coordinate systems, and T and Z through the director
 * system only. All of this happens under a shared lock.
 */
using Aurora.Api;
using Aurora.Api.Devices;
using System;
using VisionCommon;

namespace VisionDirector
{
    public abstract class MotionDirector : IDisposable
    {
        protected Logger _logger;
        protected SubSysInfo _subSysInfo;
        protected CalRecipe _calRecipe;
        protected DirectorRecipe _directorRecipe;
        protected readonly object _lock = new object();
        private IDisposable _eventDisposable;

        protected MotionDirector(SubSysInfo subSysInfo)
        {
            _subSysInfo = subSysInfo;
            // This runs before any derived constructor body, so overrides can rely only on
            // _subSysInfo, which is assigned just above.
            UpdateRecipe();
            SetObservable();
        }

        protected abstract void UpdateRecipe();

        private void SetObservable()
        {
            lock (_lock)
            {
                // Without an environment there is no subscription, so the recipes stay as they
                // were loaded at construction.
                if (VisionEnv.AuroraEnv != null)
                {
                    if (_eventDisposable == null)
                    {
                        _eventDisposable = VisionEventId.GetRecipeUpdateObservable().Subscribe((EventMessage eventMessage) => UpdateRecipe());
                    }
                }
            }
        }

        public Position ApplyDirection(Position position)
        {
            lock (_lock)
            {
                // The lock is re-entrant on the same thread, so the nested locked calls below do
                // not deadlock.
                DoublePoint doublePoint = this.ApplyDirection(new StaticPoint(position.X, position.Y));
                return new Position() { X = doublePoint.X, Y = doublePoint.Y, T = this.ApplyDirectionT(position.T), Z = this.ApplyDirectionZ(position.Z) };
            }
        }
        public DoublePoint ApplyDirection(DoublePoint point)
        {
            lock (_lock)
            {
                return CoordSystem.ApplyDirection(new MotionPoint(point.X, point.Y), _calRecipe.CoordSystem, _directorRecipe.CoordSystem);
            }
        }
        public double ApplyDirectionT(double deltaT)
        {
            lock (_lock)
            {
                return CoordSystem.ApplyDirectionT(deltaT, _directorRecipe.CoordSystem);
            }
        }
        public double ApplyDirectionZ(double deltaZ)
        {
            lock (_lock)
            {
                return CoordSystem.ApplyDirectionZ(deltaZ, _directorRecipe.CoordSystem);
            }
        }

        public void Dispose()
        {
            // The subscription is null when no environment existed, so there is nothing to
            // release.
            _eventDisposable?.Dispose();
        }
    }
}
