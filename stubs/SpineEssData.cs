// Stand-in for the vendor's licence server, which cannot be had here. Like a licence server that
// knows no key of this machine, it always refuses: every check is false and no limit is granted.
namespace SpineEssData
{
    public class SpineEssData
    {
        public int InternalDBConnector { get; set; }

        public int DBConnector
        {
            get { return 0; }
        }

        public int MaxApiInstanceCount
        {
            get { return 0; }
        }

        public bool ValidateAttenAPI(string key)
        {
            return false;
        }

        public bool ValidateEssKey(string key)
        {
            return false;
        }

        public bool ValidateVer606()
        {
            return false;
        }
    }
}
