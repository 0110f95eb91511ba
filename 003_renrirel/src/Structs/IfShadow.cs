/*
 * Holds a start and an end index, each paired with a double value and all set together by the
 * constructor; bChange reports whether the two indices differ.
 */
using renrirel.Libs;

namespace renrirel.Structs
{
    public class IfShadow
    {

        public int startIdx = 0;

        public double startVal = 0.0;

        public int endIdx = 0;

        public double endVal = 0.0;

        public bool bChange
        {
            get
            {
                return startIdx != endIdx;
            }
        }

        public IfShadow(int i, double iv, int j, double jv)
        {
            this.startIdx = i;
            this.startVal = iv;
            this.endIdx = j;
            this.endVal = jv;
        }
    }
}
