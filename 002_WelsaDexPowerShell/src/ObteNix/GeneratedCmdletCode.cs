using WelsaDex.Powershell.Cmdlets;
using WelsaDex.Powershell.Helper;
using WelsaDex.ComponentModel.ApiClient;
using WelsaDex.CommonService_401.Api;
using WelsaDex.FunSuite_201.Api;
using WelsaDex.Usgm_108.Api;
using MigrationProxy.WebApi;
using System;
using System.Management.Automation;
using WelsaDex.Core.Powershell;

namespace ObteNix
{
    /// <summary>
    /// Marks what role a parameter of a Get cmdlet plays.
    /// </summary>
    public enum GetCmdletParameterType
    {
        MainEntityFilter,
        MainEntitySortBy,
        DependentEntityFilter
    }

    /// <summary>
    /// Shape of a filter parameter's values; it selects the branch in RetrieveFiltersForParameter,
    /// and None has no branch there.
    /// </summary>
    public enum GetCmdletFilterParameterValueType
    {
        None,
        Single,
        Enum,
        ObjectArray,
        StringArray
    }
}
