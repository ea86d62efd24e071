// Stand-in for the vendor's licence lock, which cannot be had here. It gives this machine's key,
// so that the refusal can show it; the key opens nothing (see SpineEssData.cs).
namespace SoftwareLock
{
    public class SoftwareLock
    {
        public string SerialKey
        {
            get { return System.Environment.MachineName.ToUpperInvariant(); }
        }
    }
}
