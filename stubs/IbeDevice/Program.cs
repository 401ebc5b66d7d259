// Stand-in for IB-E nodes (a device, not rebuilt): see README.md.
namespace IbeDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
