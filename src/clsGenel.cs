using System;
using System.IO;
using TORLEZO.Parametreler;

namespace TORLEZO
{
    /// <summary>
    /// Values shared by the whole program: the connection string, this station's settings, the
    /// logged-in user and the program's folder.
    /// </summary>
    public class clsGenel
    {
        public static string MyConnect;
        internal static clsIstasyonBilgisi IstasyonBilgileri = new clsIstasyonBilgisi();
        internal static clsKullanici User;
        /// <summary>
        /// The program's folder. Settings are written and read under it, and Program makes it the
        /// working folder.
        /// </summary>
        public static string _pathAna = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        public void KlasorKontrol(string klasor)
        {
            if (!Directory.Exists(klasor))
                Directory.CreateDirectory(klasor);
        }
    }
}
