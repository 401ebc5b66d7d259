// Stand-in for an IB-E node (a device, not rebuilt): see README.md.
namespace IbeDevice
{
    public partial class IbeNode
    {
    }
}
