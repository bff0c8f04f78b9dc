namespace WelsaDex
{
    /// <summary>
    /// The kind of ReaderWriterLockSlim lock an AutoLocker holds.
    /// </summary>
    public enum LockingType
    {
        ReadLock,
        WriteLock,
        UpgradableReadLock
    }
}
