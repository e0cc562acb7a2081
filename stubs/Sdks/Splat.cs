// Stand-in for Splat: the platform-neutral bitmap type that the popup events carry.
namespace Splat
{
    public interface IBitmap
    {
    }
}
