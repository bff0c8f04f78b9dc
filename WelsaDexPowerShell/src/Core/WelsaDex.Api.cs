/*
 * Declares object kinds; DistributionGroup shares DistributionList's underlying value, 1.
 */
namespace WelsaDex.Powershell.Core
{
    public enum SyncObjectType
    {
        User,
        DistributionList,
        Contact,
        DistributionGroup = DistributionList,
    }
}
