/*
 * A class that can't be instantiated: its private constructor throws IDRSException with
 * InvalidCall.
 */
using System.Runtime.CompilerServices;
using IDRS.LNG;
using IDRS.TYP;
using IDRSNET;

namespace IDRSNET
{
    public class LngUtils
    {
        private LngUtils() { throw new IDRSException("LngUtils.cs", 13, IDRSErrorCodes.InvalidCall); }
    }
}
