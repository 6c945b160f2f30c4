/*
 * Integer codes choosing the stream kind: File is 0 and TemporaryFile is 1.
 */
using IDRSNET;

namespace IDRSNET.Format
{
    public class StreamTypes
    {
        public const int File = 0;
        public const int TemporaryFile = 1;
    }
}
