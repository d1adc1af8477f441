// Stand-in for Microsoft.VisualStudio.Tools.Applications (VSTA add-in hosting): only the proxy
// marker interface the main program tests event subscribers against.
namespace Microsoft.VisualStudio.Tools.Applications
{
    /// <summary>
    /// Implemented by the proxy objects through which add-ins in another domain subscribe.
    /// </summary>
    public interface IProxy
    {
    }
}
