/*
 * Looks up active personnel (DURUMU = 1) in a company-specific table whose name embeds
 * clsGenel.IstasyonBilgileri.FirmaKodu, so IsletmeBilgileriOku must have run first.
 * KullaniciGirisi matches a person by password and attaches the current terminal, while
 * PersonelListesi and PersonelAdi return the list and a single name.
 */
using MyLibrary;
using MyLibrary.Mrp;
using TORLEZO.Parametreler;
using System;
using System.Data;

namespace TORLEZO.Parametreler
{
    /// <summary>
    /// One matched person together with the terminal they logged in from.
    /// </summary>
    class clsKullanici
    {
        public int R_ID { get; set; }
        public clsTerminal_ TerminalBilgisi { get; set; }
        public string Unvan { get; set; }
        public string Sifre { get; set; }
    }

    internal class clsKullanicilar
    {
        static Lazy<clsKullanicilar> lazy = new Lazy<clsKullanicilar>(() =>
        {
            return new clsKullanicilar();
        });
        internal static clsKullanicilar Instance { get { return lazy.Value; } }
        internal clsKullanicilar() { }


        /// <summary>
        /// Result of the latest login, shared through the singleton and reset to null at each call.
        /// </summary>
        public clsKullanici kullanici;
        /// <summary>
        /// Returns null when no active row matches; if several match, the loop keeps the last.
        /// TerminalGetir runs once per matched row.
        /// </summary>
        public clsKullanici KullaniciGirisi(string sifre)
        {
            kullanici = null;
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, UNVAN, SIFRE, DURUMU FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_IS_ISTASYONU_PERSONELLERI WHERE SIFRE = @SIFRE AND DURUMU = 1", System.Data.CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = sifre, ParametreAdi = "@SIFRE" }).Rows)
            {
                kullanici = new clsKullanici() { R_ID = item[0]._ToIntegerR(), Unvan = item[1]._ToString(), Sifre = item[2]._ToString(), TerminalBilgisi = clsTerminalIslemleri.Instance.TerminalGetir() };
            }
            return kullanici;
        }

        public DataTable PersonelListesi()
        {
            return MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, UNVAN FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_IS_ISTASYONU_PERSONELLERI WHERE DURUMU = 1");
        }

        /// <summary>
        /// The ID is formatted straight into the SQL text rather than passed as a parameter.
        /// </summary>
        public string PersonelAdi(int ID)
        {
            return MyConnect.Instance.ExecuteScalar(clsGenel.MyConnect, string.Format("SELECT UNVAN FROM LANRERO_{0}_IS_ISTASYONU_PERSONELLERI WHERE ID = {1}", clsGenel.IstasyonBilgileri.FirmaKodu, ID))._ToString();
        }
    }
}
