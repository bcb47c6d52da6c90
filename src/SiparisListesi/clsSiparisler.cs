/*
 * Builds the list of headers that still have lines with quantity left open in the station's
 * warehouse, and loads the lines of one chosen header. Siparisler_ runs two queries: the first
 * collects qualifying header IDs, and the second loads header details and keeps only those IDs.
 * Both methods take the firm code and warehouse ID from clsGenel.IstasyonBilgileri and read
 * through the shared MyConnect connection.
 */
using MyLibrary;
using System;
using System.Collections.Generic;
using System.Linq;


namespace TORLEZO.SiparisListesi
{
    public class clsSiparisler
    {
        /// <summary>
        /// Returns the one shared object, which the Lazy field creates on first access.
        /// </summary>
        public static clsSiparisler Instance
        {
            get
            {
                return lazy.Value;
            }
        }

        private static Lazy<clsSiparisler> lazy = new Lazy<clsSiparisler>(() => new clsSiparisler());

        public clsSiparisler()
        { }

        internal List<SiparisModel> Siparisler_()
        {
            List<SiparisModel> Liste = new List<SiparisModel>();
            // Holds the header IDs returned by the first query; the second query's rows are
            // checked against this list.
            List<int> SiparisDurumlari = new List<int>();
            // IRS sums, per line ID, the line quantities of non-deleted, non-cancelled FBASLIK
            // documents with TUR 3 or 7 in this warehouse. A line qualifies when its MIKTAR
            // exceeds that sum. For example, MIKTAR 10 against a sum of 4 qualifies; a line with
            // no matching documents is compared with 0 through ISNULL.
            string Sql = $@"WITH IRS AS (SELECT FS.SIPARIS_SATIR_ID, SUM(FS.MIKTAR) MKT FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK AS FB LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR FS ON  FB.ID=FS.BASLIK_ID WHERE FB.SILEN_KULLANICI IS NULL AND FB.IPTAL_EDEN IS NULL AND FS.SIPARIS_SATIR_ID IS NOT NULL AND FB.TUR IN (3, 7) AND FS.AMBAR_ID = {clsGenel.IstasyonBilgileri.AmbarID} GROUP BY FS.SIPARIS_SATIR_ID) SELECT DISTINCT FS.BASLIK_ID FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_SIPARIS_S AS FS LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_SIPARIS_B AS FB ON FS.BASLIK_ID = FB.ID LEFT OUTER JOIN IRS SS ON  SS.SIPARIS_SATIR_ID=FS.ID WHERE FB.MANUEL_KAPAT = 0 AND FB.SILEN_KULLANICI IS NULL AND FB.IPTAL_EDEN IS NULL AND FB.AMBAR_ID = {clsGenel.IstasyonBilgileri.AmbarID} AND FB.TUR = 1 AND FS.MIKTAR>ISNULL(SS.MKT, 0)";
            foreach (System.Data.DataRow dr in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, Sql, System.Data.CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
            {
                SiparisDurumlari.Add(dr[0]._ToIntegerR());
            }
            // Reads every TUR 1 header of the warehouse together with its CARILER description. The
            // closed, deleted and cancelled filters reach these rows only through the ID list.
            Sql = $@"SELECT FB.ID, FB.FIS_NO, FB.TARIH, CR.ACIKLAMASI, TESLIM_TARIHI FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_SIPARIS_B AS FB LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_CARILER AS CR ON FB.CARI_ID = CR.ID WHERE FB.AMBAR_ID = {clsGenel.IstasyonBilgileri.AmbarID} AND FB.TUR = 1";
            foreach (System.Data.DataRow dr in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, Sql, System.Data.CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
            {
                // Only headers whose ID came back from the first query are added.
                if (SiparisDurumlari.Contains(dr[0]._ToIntegerR()))
                {
                    Liste.Add(new SiparisModel()
                    {
                        ID = dr[0]._ToIntegerR(),
                        SiparisNo = dr[1]._ToString(),
                        Tarih = dr[2]._ToDateTimeR(),
                        Cari = dr[3]._ToString(),
                        TerminTarihi = dr[4]._ToDateTimeR()
                    });
                }
            }
            return Liste;
        }


        internal List<SiparisSatirlari> SiparisSatirlari(int ID)
        {
            List<SiparisSatirlari> Liste = new List<SiparisSatirlari>();
            // ORDER BY 1 sorts the lines by material description.
            string Sql = $@"SELECT MZ.ACIKLAMASI, MB.KODU, SS.MIKTAR, SS.Adet, SS.AdetMiktar IM FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_SIPARIS_S SS LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME MZ ON SS.ITEM_ID=MZ.ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME_BIRIMI MB ON SS.BIRIM_ID=MB.ID WHERE Ss.BASLIK_ID in ({ID})  ORDER BY 1";
            foreach (System.Data.DataRow dr in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, Sql, System.Data.CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
            {             
                    Liste.Add(new SiparisSatirlari()
                    {
                        UrunAciklamasi = dr[0]._ToString(),
                        Birim = dr[1]._ToString(),
                        Miktar = dr[2]._ToIntegerR(),
                        Adet = dr[3]._ToIntegerR(),
                        AdetMiktar = dr[4]._ToDoubleR()
                    });
                
            }
            // Lines with Miktar of zero or less are removed after loading, so the result can have
            // fewer items than the query returned.
            return Liste.Where(x => x.Miktar > 0).ToList();
        }
    }
}
