using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WelsaDex.RemoteFileService
{
    [GeneratedCode("System.Web.Services", "4.7.3056.0")]
    public delegate void WriteFileSummaryCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    
    [GeneratedCode("System.Web.Services", "4.7.3056.0")]
    public delegate void UploadContentCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3056.0")]
    public delegate void RetrieveSummaryCompletedEventHandler(object sender, RetrieveSummaryCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3056.0")]
    public delegate void GetClientLoggerLogAuthenticationCompletedEventHandler(object sender, GetClientLoggerLogAuthenticationCompletedEventArgs e);
}
