using System;
using System.Data;

namespace TORLEZO.Uretim
{
    /// <summary>
    /// The data of a production label: dtEtiket a row per label, dtBaslik the header, dtEtiketToplam
    /// a total per material and unit.
    /// </summary>
    public class dtsEtiket : DataSet
    {
        public dtsEtiket()
        {
            // Property initializers have run by now. The table names are what a label report binds
            // to.
            Tables.Add(dtEtiket);
            Tables.Add(dtBaslik);
            Tables.Add(dtEtiketToplam);
        }

        public dtEtiketDataTable dtEtiket { get; } = new dtEtiketDataTable();
        public dtBaslikDataTable dtBaslik { get; } = new dtBaslikDataTable();
        public dtEtiketToplamDataTable dtEtiketToplam { get; } = new dtEtiketToplamDataTable();

        public class dtEtiketDataTable : DataTable
        {
            public dtEtiketDataTable() : base("dtEtiket")
            {
                Columns.Add("Malzeme", typeof(string));
                // Miktar and NetMiktar are double here, while dtsUretim uses decimal.
                Columns.Add("Miktar", typeof(double));
                Columns.Add("Birim", typeof(string));
                Columns.Add("NetMiktar", typeof(double));
                Columns.Add("Barkod", typeof(string));
                Columns.Add("Musteri", typeof(string));
                Columns.Add("BasimTarihi", typeof(DateTime));
                Columns.Add("Personel", typeof(string));
                Columns.Add("UretimTarihi", typeof(DateTime));
                Columns.Add("SonKullanmaTarihi", typeof(DateTime));
            }

            public DataRow AdddtEtiketRow(string Malzeme, double Miktar, string Birim, double NetMiktar, string Barkod, string Musteri, DateTime BasimTarihi, string Personel, DateTime UretimTarihi, DateTime SonKullanmaTarihi)
            {
                // Values are taken by position. Swapping two parameters of the same type, such as
                // Musteri and Personel, gives no error, only wrong columns.
                return Rows.Add(Malzeme, Miktar, Birim, NetMiktar, Barkod, Musteri, BasimTarihi, Personel, UretimTarihi, SonKullanmaTarihi);
            }
        }

        public class dtBaslikDataTable : DataTable
        {
            public dtBaslikDataTable() : base("dtBaslik")
            {
                Columns.Add("Baslik", typeof(string));
            }

            public DataRow AdddtBaslikRow(string Baslik)
            {
                return Rows.Add(Baslik);
            }
        }

        public class dtEtiketToplamDataTable : DataTable
        {
            public dtEtiketToplamDataTable() : base("dtEtiketToplam")
            {
                Columns.Add("Malzeme", typeof(string));
                Columns.Add("Miktar", typeof(double));
                Columns.Add("Birim", typeof(string));
            }

            /// <summary>
            /// Nothing is summed here; the caller adds one row per material and unit with its total
            /// already worked out.
            /// </summary>
            public DataRow AdddtEtiketToplamRow(string Malzeme, double Miktar, string Birim)
            {
                return Rows.Add(Malzeme, Miktar, Birim);
            }
        }
    }
}
