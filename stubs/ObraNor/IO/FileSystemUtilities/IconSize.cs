// Stand-in for the outside library's shell icon sizes.
namespace ObraNor.IO.FileSystemUtilities
{
    public enum IconSize
    {
        Small
    }
}
