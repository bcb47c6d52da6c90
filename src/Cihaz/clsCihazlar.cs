using MyLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

namespace TORLEZO.Cihaz
{
    /// <summary>
    /// A scale of this station. CIHAZ_TIPI 0 is a serial scale (PORT, BAUND_HIZI, VERI_HIZI), any
    /// other value a network scale (IP_ADRES, IP_PORT). TRIMLEME is the text taken out of a reading.
    /// </summary>
    public class CihazModal
    {
        public int ID { get; set; }
        public string CIHAZ_ADI { get; set; }
        public int CIHAZ_TIPI { get; set; }
        public string PORT { get; set; }
        public int BAUND_HIZI { get; set; }
        public int VERI_HIZI { get; set; }
        public string IP_ADRES { get; set; }
        public int IP_PORT { get; set; }
        public string TRIMLEME { get; set; }
    }

    public class clsCihazlar
    {
        /// <summary>
        /// The instance is created on first use of Instance; Lazy's default mode makes that
        /// creation thread-safe.
        /// </summary>
        static Lazy<clsCihazlar> Lazy = new Lazy<clsCihazlar>(() => new clsCihazlar());
        internal static clsCihazlar Instance { get { return Lazy.Value; } }

        /// <summary>
        /// The table name is rebuilt on every read, so it always follows the current FirmaKodu.
        /// With FirmaKodu "01" it is LANRERO_01_CIHAZLAR.
        /// </summary>
        private static string Tablo { get { return "LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_CIHAZLAR"; } }

        /// <summary>
        /// The devices of this station, kept under its TERMINAL_ID.
        /// </summary>
        internal List<CihazModal> cihazListesi()
        {
            List<CihazModal> liste = new List<CihazModal>();
            foreach (DataRow dr in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, CIHAZ_ADI, CIHAZ_TIPI, PORT, BAUND_HIZI, VERI_HIZI, IP_ADRES, IP_PORT, TRIMLEME FROM " + Tablo + " WHERE TERMINAL_ID = @TERMINAL_ID ORDER BY ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = clsGenel.IstasyonBilgileri.TERMINAL_ID, ParametreAdi = "@TERMINAL_ID" }).Rows)
            {
                // The indexes 0 to 8 follow the order of the SELECT list, so the two must change
                // together.
                liste.Add(new CihazModal() { ID = dr[0]._ToIntegerR(), CIHAZ_ADI = dr[1]._ToString(), CIHAZ_TIPI = dr[2]._ToIntegerR(), PORT = dr[3]._ToString(), BAUND_HIZI = dr[4]._ToIntegerR(), VERI_HIZI = dr[5]._ToIntegerR(), IP_ADRES = dr[6]._ToString(), IP_PORT = dr[7]._ToIntegerR(), TRIMLEME = dr[8]._ToString() });
            }
            return liste;
        }

        /// <summary>
        /// ID is left to the database, and TERMINAL_ID comes from the station, not from the model.
        /// Returns false when the shared exp is set; callers read its Message from
        /// MyConnect.Instance.exp.
        /// </summary>
        internal bool CihazKaydet(CihazModal cihaz)
        {
            MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, "INSERT INTO " + Tablo + " (TERMINAL_ID, CIHAZ_ADI, CIHAZ_TIPI, PORT, BAUND_HIZI, VERI_HIZI, IP_ADRES, IP_PORT, TRIMLEME) VALUES (@TERMINAL_ID, @CIHAZ_ADI, @CIHAZ_TIPI, @PORT, @BAUND_HIZI, @VERI_HIZI, @IP_ADRES, @IP_PORT, @TRIMLEME)", CommandType.Text, 60, out MyConnect.Instance.exp,
                new MyConnect.KomutArgumanlari() { Parametre = clsGenel.IstasyonBilgileri.TERMINAL_ID, ParametreAdi = "@TERMINAL_ID" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.CIHAZ_ADI, ParametreAdi = "@CIHAZ_ADI" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.CIHAZ_TIPI, ParametreAdi = "@CIHAZ_TIPI" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.PORT, ParametreAdi = "@PORT" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.BAUND_HIZI, ParametreAdi = "@BAUND_HIZI" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.VERI_HIZI, ParametreAdi = "@VERI_HIZI" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.IP_ADRES, ParametreAdi = "@IP_ADRES" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.IP_PORT, ParametreAdi = "@IP_PORT" },
                new MyConnect.KomutArgumanlari() { Parametre = cihaz.TRIMLEME, ParametreAdi = "@TRIMLEME" });
            return MyConnect.Instance.exp == null;
        }

        /// <summary>
        /// Deletes by ID alone, whatever terminal the row belongs to.
        /// </summary>
        internal bool CihazSil(int id)
        {
            MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, "DELETE FROM " + Tablo + " WHERE ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = id, ParametreAdi = "@ID" });
            return MyConnect.Instance.exp == null;
        }

        /// <summary>
        /// The number in a reading once the trim text is taken out: "  12.345 kg" with trim "kg"
        /// gives 12.345. A decimal comma is read as a point.
        /// </summary>
        internal double MiktarGetir(string deger, string trim)
        {
            // An empty trim skips Replace, because string.Replace throws on an empty or null
            // oldValue. Replace takes out every occurrence of the trim text, not only a trailing
            // one.
            string sayi = string.IsNullOrEmpty(trim) ? deger : deger.Replace(trim, "");
            // "12,345" gives 12.345. A reading that has both separators, as "1,234.5", becomes
            // "1.234.5" and throws FormatException, as does an empty reading.
            return double.Parse(sayi.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    public class clsIpTerazi
    {
        static Lazy<clsIpTerazi> Lazy = new Lazy<clsIpTerazi>(() => new clsIpTerazi());
        internal static clsIpTerazi Instance { get { return Lazy.Value; } }

        /// <summary>
        /// In milliseconds; it bounds both the connect and each read.
        /// </summary>
        private const int ZamanAsimi = 3000;

        /// <summary>
        /// Connects to a network scale and returns the line it sends. A scale that does not answer
        /// within the timeout throws.
        /// </summary>
        internal string GetValue(string ip, int port)
        {
            using (TcpClient istemci = new TcpClient())
            {
                try
                {
                    // Wait returns false when the timeout passes. It throws AggregateException
                    // when the connect fails before that.
                    if (!istemci.ConnectAsync(ip, port).Wait(ZamanAsimi))
                        throw new TimeoutException(ip + ":" + port + " yanıt vermiyor.");
                }
                catch (AggregateException ex)
                {
                    // Unwrapped so callers get the SocketException itself rather than the wrapper.
                    throw ex.InnerException;
                }
                // A read that waits longer than this throws IOException.
                istemci.ReceiveTimeout = ZamanAsimi;
                using (StreamReader sr = new StreamReader(istemci.GetStream()))
                {
                    // Only the first line is returned. Null means the scale closed the connection
                    // without sending one.
                    string satir = sr.ReadLine();
                    if (satir == null)
                        throw new IOException(ip + ":" + port + " veri göndermedi.");
                    return satir;
                }
            }
        }
    }
}
