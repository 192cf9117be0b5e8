/*
 * Groups one constant and four public fields; the byte array's length equals the default
 * EncryptBufLen of sixteen.
 */
namespace QuateVex.common
{
    public class Str
    {
        public const int EncryptBufFeatureID = 0;
        public int SourceBufLen = 14;
        public int EncryptBufLen = 16;
        public int isString = 1;
        public byte[] encryptStrArr = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    }
}
