// Stand-in for the AForge.Video.DirectShow package, which no registry here serves. Connect.WPF.cs only
// imports its namespace and calls nothing in it, so the namespace is all there is.
namespace AForge.Video.DirectShow
{
    internal static class DirectShowStandIn { }
}
