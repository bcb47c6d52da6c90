/*
 * Identifies this machine from WMI Win32_Processor data and maps it to a row in the company's
 * terminal table. getBoardSerials builds the identifying string, TerminalGetir reads the matching
 * row and TerminalEkle inserts one. That string is stored in TERMINAL_SERI_NO and comes back in
 * clsTerminal_.PROCESS.
 */
using MyLibrary;
using System;
using System.Data;
using System.Management;

namespace TORLEZO.Parametreler
{
    /// <summary>
    /// PROCESS carries the TERMINAL_SERI_NO column, not a process name.
    /// </summary>
    public class clsTerminal_
    {
        public int ID { get; set; }
        public string KODU { get; set; }

        public string PROCESS { get; set; }
    }
    public class clsTerminalIslemleri
    {
        static Lazy<clsTerminalIslemleri> Lazy = new Lazy<clsTerminalIslemleri>(() =>
        {
            return new clsTerminalIslemleri();
        });
        internal static clsTerminalIslemleri Instance { get { return Lazy.Value; } }
        /// <summary>
        /// Each processor instance overwrites the result, so only the last one's
        /// "SystemName,processorID" is returned, for example "WS01,ABC" for system WS01 and
        /// processor ID ABC. With no instances the result is an empty string.
        /// </summary>
        internal string getBoardSerials()
        {
            string BoardSerialNumber = "";
            ManagementClass managementClass = new ManagementClass("Win32_processor");

            foreach (ManagementObject managementObject in managementClass.GetInstances())
            {
                BoardSerialNumber = managementObject.Properties["SystemName"].Value.ToString();
                BoardSerialNumber = BoardSerialNumber + "," + managementObject.Properties["processorID"].Value.ToString();
            }

            return BoardSerialNumber;
        }

        /// <summary>
        /// Always returns an object: with no matching row ID stays 0 and the strings stay null, and
        /// with several rows the last one wins.
        /// </summary>
        internal clsTerminal_ TerminalGetir()
        {
            clsTerminal_ cl = new clsTerminal_();
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, TERMINAL_KODU, TERMINAL_SERI_NO FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_URETIM_ISTASYON_TERMINALLERI WHERE TERMINAL_SERI_NO = @BOARD", System.Data.CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = getBoardSerials(), ParametreAdi = "@BOARD" }).Rows)
            {
                cl.ID = item[0]._ToIntegerR();
                cl.KODU = item[1]._ToString();
                cl.PROCESS = item[2]._ToString();
            }

            return cl;
        }

        /// <summary>
        /// A null argument returns false without touching the database; otherwise success means
        /// MyConnect.Instance.exp is null after the insert. The new row's ID is not written back
        /// into cl.
        /// </summary>
        internal bool TerminalEkle(clsTerminal_ cl)
        {
            if (cl != null)
            {
                MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, "INSERT INTO LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_URETIM_ISTASYON_TERMINALLERI (TERMINAL_KODU,TERMINAL_SERI_NO) VALUES (@TERMINAL_KODU, @TERMINAL_SERI_NO)", System.Data.CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari() { Parametre = cl.KODU, ParametreAdi = "@TERMINAL_KODU" }, new MyConnect.KomutArgumanlari() { Parametre = cl.PROCESS, ParametreAdi = "@TERMINAL_SERI_NO" });
                return MyConnect.Instance.exp == null;
            }
            else
            {
                return false;
            }
            
        }
    }
}
