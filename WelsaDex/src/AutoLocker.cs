using System;
using System.Threading;

namespace WelsaDex
{
    /// <summary>  
    /// Thread-Safety Warning:
    /// This class is not thread safe. Do not create AutoLockers to guard
    /// the same rwlock on two different threads at the same time which
    /// can result in a ReaderWriterLockSlim.RecursionPolicy exception when
    /// reentering a lock held by another thread.
    /// </summary>
    public class AutoLocker : IDisposable
    {
        private ReaderWriterLockSlim rwlock;
        private LockingType lockingType;
        private int timeout;
        private bool disposed;

        /// <summary>
        /// int.MaxValue milliseconds is about 24.8 days, which is effectively unlimited.
        /// Timeout.Infinite (-1) would fail the positive-timeout check.
        /// </summary>
        public AutoLocker(ReaderWriterLockSlim rwlock, LockingType lockingType):this(rwlock, lockingType, int.MaxValue)
        {

        }

        /// <summary>
        /// Constructor. It will acquire the appropriate lock, as dictated by lockingType.  If the
        /// lock cannot be acquired within the timeout specified the assertion fails.
        /// </summary>
        /// <param name="rwlock">The lock that will be acquired.</param>
        /// <param name="lockingType">The type of lock to acquire.</param>
        /// <param name="timeout">The time in milliseconds to try and acquire the lock before the
        /// assertion fails.</param>
        public AutoLocker(ReaderWriterLockSlim rwlock, LockingType lockingType, int timeout)
        {
            Errors.AssertNotNull(rwlock);
            Errors.Assert(0 < timeout);

            this.rwlock = rwlock;
            this.lockingType = lockingType;
            this.timeout = timeout;

            // The lock is held from construction, so a using block covers exactly its scope.
            Lock();
        }

        private void Lock()
        {
            switch (this.lockingType)
            {
                case LockingType.ReadLock:
                    Errors.Assert(this.rwlock.TryEnterReadLock(this.timeout));
                    break;
                case LockingType.WriteLock:
                    Errors.Assert(this.rwlock.TryEnterWriteLock(this.timeout));
                    break;
                case LockingType.UpgradableReadLock:
                    Errors.Assert(this.rwlock.TryEnterUpgradeableReadLock(this.timeout));
                    break;
                default:
                    Errors.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// Exits the same kind of lock that Lock entered. ReaderWriterLockSlim requires the exit to
        /// happen on the thread that entered, so dispose on that thread.
        /// </summary>
        private void Unlock()
        {
            switch (this.lockingType)
            {
                case LockingType.ReadLock:
                    this.rwlock.ExitReadLock();
                    break;
                case LockingType.WriteLock:
                    this.rwlock.ExitWriteLock();
                    break;
                case LockingType.UpgradableReadLock:
                    this.rwlock.ExitUpgradeableReadLock();
                    break;
                default:
                    Errors.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// The finalizer never releases the lock, so a locker that is not disposed leaves the lock
        /// held.
        /// </summary>
        ~AutoLocker()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Once the lock is released, finalization has nothing left to do.
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing && this.rwlock != null)
                {
                    //
                    // Unlock the rwlock if it contains a valid rwlock and
                    // is disposed explicitly by the programmer.
                    //
                    // Do not unlock it when disposed by the destructor - in
                    // this case the rwlock may have already been finalized,
                    // so don't touch it.
                    //
                    this.Unlock();
                }

                // Nulling the lock and setting the flag makes a second Dispose a no-op, so the
                // lock is not exited twice.
                this.rwlock = null;
                this.disposed = true;
            }
        }
    }
}
