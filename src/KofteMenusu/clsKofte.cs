using MyLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using TORLEZO.Uretim;

namespace TORLEZO.KofteMenusu
{
    /// <summary>
    /// Recipes, units and the production and consumption vouchers of KÖFTE YAPIMI and PAKETLEME.
    /// </summary>
    public class clsKofte
    {
        static Lazy<clsKofte> Lazy = new Lazy<clsKofte>(() => new clsKofte());
        internal static clsKofte Instance { get { return Lazy.Value; } }

        /// <summary>
        /// Uretim is a production voucher (its lines go into the warehouse), Sarf a consumption
        /// voucher (its lines go out).
        /// </summary>
        public enum FisTipi
        {
            Uretim = 10,
            Sarf = 11
        }

        private static string Firma { get { return clsGenel.IstasyonBilgileri.FirmaKodu; } }

        private static MyConnect.KomutArgumanlari Arguman(string ad, object deger)
        {
            return new MyConnect.KomutArgumanlari() { Parametre = deger, ParametreAdi = ad };
        }

        /// <summary>
        /// One row: product name, product ID, unit ID and whether it is the product's default recipe.
        /// </summary>
        internal DataTable ReceteBaslikBilgisi(int receteID)
        {
            return MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT MZ.ACIKLAMASI, RB.URUN_ID, RB.BIRIM_ID, RB.VARSAYILAN FROM LANRERO_{Firma}_RECETE_B RB LEFT OUTER JOIN LANRERO_{Firma}_MALZEME MZ ON RB.URUN_ID = MZ.ID WHERE RB.ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, Arguman("@ID", receteID));
        }

        /// <summary>
        /// The item's units: ID, KODU and the two multipliers into the base unit.
        /// </summary>
        internal DataTable MalzemeBirimSeti(int itemID)
        {
            return MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT ID, KODU, CARPAN1, CARPAN2 FROM LANRERO_{Firma}_MALZEME_BIRIMI WHERE ITEM_ID = @ITEM_ID ORDER BY ANABIRIM DESC, ID", CommandType.Text, 60, out MyConnect.Instance.exp, Arguman("@ITEM_ID", itemID));
        }

        /// <summary>
        /// The recipe's lines: 0 item ID, 1 unit ID, 2 and 3 the unit's multipliers, 4 the item, 5 the
        /// amount to consume for uretimMiktari, 6 the unit, 7 the line's note, 8 the recipe's base
        /// quantity, 9 the line's quantity, 10 true for a line that is not consumed, 11 the line ID.
        /// </summary>
        internal DataTable ReceteSatirBilgisi(int receteID, double uretimMiktari)
        {
            return MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT RS.ITEM_ID, RS.BIRIM_ID, MB.CARPAN1, MB.CARPAN2, MZ.ACIKLAMASI AS MALZEME, CAST(@MIKTAR * RS.MIKTAR / RB.MIKTAR AS FLOAT) AS SARF_MIKTARI, MB.KODU AS BIRIM, RS.ACIKLAMASI, RB.MIKTAR AS RECETE_MIKTARI, RS.MIKTAR AS SATIR_MIKTARI, RS.SARF_EDILMEZ, RS.ID FROM LANRERO_{Firma}_RECETE_S RS INNER JOIN LANRERO_{Firma}_RECETE_B RB ON RS.BASLIK_ID = RB.ID LEFT OUTER JOIN LANRERO_{Firma}_MALZEME MZ ON RS.ITEM_ID = MZ.ID LEFT OUTER JOIN LANRERO_{Firma}_MALZEME_BIRIMI MB ON RS.BIRIM_ID = MB.ID WHERE RS.BASLIK_ID = @ID ORDER BY RS.ID", CommandType.Text, 60, out MyConnect.Instance.exp, Arguman("@MIKTAR", uretimMiktari), Arguman("@ID", receteID));
        }

        /// <summary>
        /// Saves a voucher of the given type in the station's warehouse, a line per item, and
        /// returns its ID; 0 when the header cannot be saved. recetedenUretim is kept on the header.
        /// </summary>
        internal int FisKaydet(FisTipi fisTipi, List<UretimClass> satirlar, bool recetedenUretim)
        {
            string guid = Guid.NewGuid().ToString();
            MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"INSERT INTO LANRERO_{Firma}_FBASLIK (GUID, TUR, TARIH, AMBAR_ID, KULLANICI_ID, TERMINAL_ID, RECETEDEN_URETIM) VALUES (@GUID, @TUR, @TARIH, @AMBAR_ID, @KULLANICI_ID, @TERMINAL_ID, @RECETEDEN_URETIM)", CommandType.Text, 60, out MyConnect.Instance.exp,
                Arguman("@GUID", guid), Arguman("@TUR", (int)fisTipi), Arguman("@TARIH", DateTime.Now), Arguman("@AMBAR_ID", clsGenel.IstasyonBilgileri.AmbarID),
                Arguman("@KULLANICI_ID", clsGenel.User == null ? 0 : clsGenel.User.R_ID), Arguman("@TERMINAL_ID", clsGenel.IstasyonBilgileri.TERMINAL_ID), Arguman("@RECETEDEN_URETIM", recetedenUretim));
            if (MyConnect.Instance.exp != null)
                return 0;
            int fisID = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, $"SELECT ID FROM LANRERO_{Firma}_FBASLIK WHERE GUID = @GUID", CommandType.Text, 60, out MyConnect.Instance.exp, Arguman("@GUID", guid));
            foreach (UretimClass satir in satirlar)
            {
                MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"INSERT INTO LANRERO_{Firma}_FSATIR (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, CARPAN1, CARPAN2, G_C, AMBAR_ID, LOT_NO, GUID) VALUES (@BASLIK_ID, @ITEM_ID, @BIRIM_ID, @MIKTAR, @CARPAN1, @CARPAN2, @G_C, @AMBAR_ID, @LOT_NO, @GUID)", CommandType.Text, 60, out MyConnect.Instance.exp,
                    Arguman("@BASLIK_ID", fisID), Arguman("@ITEM_ID", satir.UrunID), Arguman("@BIRIM_ID", satir.BirimID), Arguman("@MIKTAR", satir.UretimMiktari),
                    Arguman("@CARPAN1", satir.Carpan1), Arguman("@CARPAN2", satir.Carpan2), Arguman("@G_C", fisTipi == FisTipi.Uretim ? 0 : 1),
                    Arguman("@AMBAR_ID", clsGenel.IstasyonBilgileri.AmbarID), Arguman("@LOT_NO", satir.Barkod._ToStringIsEmpty() ? null : satir.Barkod), Arguman("@GUID", satir.Gui));
            }
            return fisID;
        }
    }
}
