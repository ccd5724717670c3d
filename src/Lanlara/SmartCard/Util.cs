using System;

namespace Lanlara.SmartCard
{
    public class Util
    {
        public static void memcpy(byte[] dst, int dstOffset, byte[] src, int srcOffset, int count)
        {
            Array.Copy(src, srcOffset, dst, dstOffset, count);
        }
    }
}
