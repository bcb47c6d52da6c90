/*
 * Saves this station's connection string, company and warehouse settings to a file under
 * clsGenel._pathAna, encrypting each value with one shared key, and reads them back into clsGenel.
 * IsletmeBilgileriYaz writes seven lines in a fixed order: connection string, company ID, code and
 * info, then warehouse ID, code and info. IsletmeBilgileriOku reads them back in that same order,
 * so the two methods must stay in step. After reading, it looks up TERMINAL_ID in the company's
 * terminal table by matching the machine string from clsTerminalIslemleri.getBoardSerials; that ID
 * is never written to the file.
 */
using MyLibrary;
using MyLibrary.Mrp;
using TORLEZO.Parametreler;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace TORLEZO.Parametreler
{
    /// <summary>
    /// Holds the station's company and warehouse identity plus its terminal row ID;
    /// clsGenel.IstasyonBilgileri keeps the current instance, which IsletmeBilgileriOku replaces.
    /// </summary>
    class clsIstasyonBilgisi
    {
        public int FirmaID { get; set; }
        public string FirmaKodu { get; set; }
        public string FirmaBilgisi { get; set; }

        public int AmbarID { get; set; }
        public string AmbarKodu { get; set; }
        public string AmbarBilgisi { get; set; }

        public int TERMINAL_ID { get; set; }
    }

    internal class clsIstasyonBilgileri
    {
        /// <summary>
        /// The same key encrypts every line on write and decrypts it on read, so both methods must
        /// keep using one value.
        /// </summary>
        private const string _sifre = "YOUR_ENCRYPTION_KEY";

        /// <summary>
        /// Lazy&lt;T&gt; builds the single instance on first access to Instance.
        /// </summary>
        static Lazy<clsIstasyonBilgileri> Lazy = new Lazy<clsIstasyonBilgileri>(() =>
        {
            return new clsIstasyonBilgileri();
        });
        internal static clsIstasyonBilgileri Instance { get { return Lazy.Value; } }
        internal clsIstasyonBilgileri() { }

        /// <summary>
        /// Returns true with a fixed success message; on failure it returns false and leaves mesaj
        /// as ListToTxtFile set it.
        /// </summary>
        internal bool IsletmeBilgileriYaz(out string mesaj)
        {
            List<string> lstParametreler = new List<string>();

            // Each Add defines one file line, so this order is the order IsletmeBilgileriOku
            // expects.
            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.MyConnect, _sifre));
            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.FirmaID._ToString(), _sifre));
            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.FirmaKodu, _sifre));
            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.FirmaBilgisi, _sifre));

            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.AmbarID._ToString(), _sifre));
            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.AmbarKodu, _sifre));
            lstParametreler.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.AmbarBilgisi, _sifre));

            if (MyTools.Instance.ListToTxtFile(clsGenel._pathAna + "\\" + "Belterex.Inc", lstParametreler, out mesaj))
            {
                mesaj = "Parametreler Oluşturuldu.";
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Starts from a new object, so no values from an earlier read survive; StreamReader throws
        /// if the file does not exist.
        /// </summary>
        internal void IsletmeBilgileriOku()
        {
            clsGenel.IstasyonBilgileri = new clsIstasyonBilgisi();
            using (StreamReader vr = new StreamReader(clsGenel._pathAna + "\\" + "Belterex.Inc"))
            {
                // The connection string must be read first because the terminal query below runs
                // on it.
                clsGenel.MyConnect = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre);
                clsGenel.IstasyonBilgileri.FirmaID = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre)._ToIntegerR();
                clsGenel.IstasyonBilgileri.FirmaKodu = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre);
                clsGenel.IstasyonBilgileri.FirmaBilgisi = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre);

                clsGenel.IstasyonBilgileri.AmbarID = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre)._ToIntegerR();
                clsGenel.IstasyonBilgileri.AmbarKodu = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre);
                clsGenel.IstasyonBilgileri.AmbarBilgisi = MyCrypto.Instance.SifreyiCoz(vr.ReadLine(), _sifre);

                // The table name embeds the FirmaKodu just read, and the error, if any, lands in
                // MyConnect.Instance.exp.
                clsGenel.IstasyonBilgileri.TERMINAL_ID = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "SELECT ID FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_URETIM_ISTASYON_TERMINALLERI WHERE TERMINAL_SERI_NO=@pro", System.Data.CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari[] { new MyConnect.KomutArgumanlari() { Parametre = clsTerminalIslemleri.Instance.getBoardSerials(), ParametreAdi = "@pro" } });
                vr.Close();
            }
        }
    }
}
