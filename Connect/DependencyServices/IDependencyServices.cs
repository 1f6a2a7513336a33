/*
 * A platform service contract that gives the folder where images are kept.
 */
namespace Connect.DependencyServices
{
    public interface IDependencyServices
    {
        string ImagesPath { get; }
    }
}
