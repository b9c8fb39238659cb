/*
 * Encodes the string as UTF-16 bytes, converts those bytes to UTF-8 with Encoding.Convert, then
 * decodes the UTF-8 bytes back into a .NET string.
 */
using System;
using System.Text;

namespace CYDAVIK.SpFnc
{
    public static class  ConvertCharset
    {
        public static string UnicodeToUTF8(String Str)
        {
            System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
            System.Text.Encoding unicode = System.Text.Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(Str);

            byte[] utf8Bytes = System.Text.Encoding.Convert(unicode, utf8, unicodeBytes);

            return System.Text.Encoding.UTF8.GetString(utf8Bytes);
        }
    }
}
