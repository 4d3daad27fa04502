// Stand-in for SKGL's Validate (the licence key library). This is a licence check, so it always
// refuses: IsValid is false and IsExpired is true for any key and secret phase. It makes no keys
// and nothing passes it.
using System;

namespace SKGL
{
    public class Validate
    {
        public string secretPhase { get; set; }

        public string Key { get; set; }

        public bool IsValid => false;

        public bool IsExpired => true;

        public DateTime? CreationDate => null;

        public int DaysLeft => 0;

        public DateTime? ExpireDate => null;
    }
}
