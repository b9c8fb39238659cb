using System;
using System.Text;

namespace CYDAVIK.SpFnc
{
    public static class  ConvertCharset
    {
        public static string UnicodeToUTF8(String Str)
        {
            System.Text.Encoding ascii = System.Text.Encoding.ASCII;
            System.Text.Encoding unicode = System.Text.Encoding.UTF8;
            byte[] unicodeBytes = unicode.GetBytes(Str);

            byte[] asciiBytes = System.Text.Encoding.Convert(unicode, ascii, unicodeBytes);

            return System.Text.Encoding.UTF8.GetString(asciiBytes);
        }
    }
}
