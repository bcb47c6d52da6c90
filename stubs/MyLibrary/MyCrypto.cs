// Stand-in for MyLibrary.Mrp.MyCrypto: AES encryption of one value to one base64 line and back,
// with the key derived from the given password.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MyLibrary.Mrp
{
    public class MyCrypto
    {
        private static readonly Lazy<MyCrypto> lazy = new Lazy<MyCrypto>(() => new MyCrypto());
        public static MyCrypto Instance { get { return lazy.Value; } }

        private static readonly byte[] Tuz = Encoding.UTF8.GetBytes("MyLibrary.Mrp.MyCrypto");

        private static Aes Olustur(string anahtar)
        {
            var aes = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes(anahtar, Tuz, 10000))
                aes.Key = kdf.GetBytes(32);
            return aes;
        }

        public string SifreUygula(string metin, string anahtar)
        {
            using (var aes = Olustur(anahtar))
            using (var ms = new MemoryStream())
            {
                aes.GenerateIV();
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var veri = Encoding.UTF8.GetBytes(metin ?? "");
                    cs.Write(veri, 0, veri.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public string SifreyiCoz(string sifreli, string anahtar)
        {
            var veri = Convert.FromBase64String(sifreli ?? "");
            using (var aes = Olustur(anahtar))
            {
                var iv = new byte[16];
                Array.Copy(veri, iv, 16);
                aes.IV = iv;
                using (var cs = new CryptoStream(new MemoryStream(veri, 16, veri.Length - 16), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs, Encoding.UTF8))
                    return sr.ReadToEnd();
            }
        }
    }
}
