/*
 * Hands out an IImageManager for a given password and has its own TestConnection.
 */
namespace SybeVan.ImageManager
{
    public interface IImageManagerFactory
    {
        object InitializeLifetimeService();

        IImageManager CreateIImageManager(string password);
        bool TestConnection();
    }
}
