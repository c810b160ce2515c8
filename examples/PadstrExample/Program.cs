// Calls Padstr as a caller of the library does: MD5Encrypt of a sample text with a sample key, then
// MD5Decrypt of the result, which gives the start of the text back.
using System;
using CustomValidation;

class Program
{
    static void Main()
    {
        const string text = "Padstr";
        const string key = "sample-key";
        // MD5Encrypt writes the sum of the key's characters from the second on (a+m+p+l+e+-+k+e+y = 901)
        // before the key, and the text's own sum (a+d+s+t+r = 542) before the text; MD5Decrypt takes the
        // key so written and gives back the first ten characters of the text so written.
        const string decryptKey = "901" + key;
        Padstr p = new Padstr();
        string encrypted = p.MD5Encrypt(text, key);
        Console.WriteLine("MD5Encrypt(\"" + text + "\", \"" + key + "\") = " + encrypted);
        Console.WriteLine("MD5Decrypt(\"" + encrypted + "\", \"" + decryptKey + "\") = " + p.MD5Decrypt(encrypted, decryptKey));
    }
}
