using System;
using System.Text;
using System.Security.Cryptography;

namespace FreeHand
{
    class CryptoMaster
    {   
        //Encrypts the content using AES 
        public string Encrypt(string toEncrypt, string key, string iv)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] ivArray = UTF8Encoding.UTF8.GetBytes(iv);

            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            RijndaelManaged rDel = new RijndaelManaged();
            // Key and IV are raw UTF-8 bytes. The key must encode to 16, 24 or 32 bytes and the IV
            // to 16 bytes, or the setter throws.
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;
            // Zero padding is why Decrypt strips NUL characters afterward. It also means plaintext
            // ending in NULs cannot round-trip.
            rDel.Padding = PaddingMode.Zeros;

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        //Decrypts the content using the same method, key and iv as above
        public string Decrypt(string toDecrypt, string key, string iv)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] ivArray = UTF8Encoding.UTF8.GetBytes(iv);
            
            // Invalid Base64 throws FormatException here.
            byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.Zeros;


            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

            string OutPut = UTF8Encoding.UTF8.GetString(resultArray);

            // This removes padding zeros, and also any NUL that was inside the original text.
            return filterNullChar(OutPut);
        }
        public string filterNullChar(string oldStr)
        {
            string retStr = "";

            // Building the result by repeated concatenation is quadratic in the length of the
            // text.
            for (int i = 0; i < oldStr.Length; i++)
            {
                if (oldStr[i] != '\0')
                {
                    retStr += oldStr[i];
                }
            }
            return retStr;

        }
    }
}
