using System;
using System.Data;

namespace TORLEZO.SiyirmaGirisi
{
    /// <summary>
    /// The data of a stripping label: dtUretim the production (time, person, waste %), dtGirenler
    /// and dtCikanlar the products that went in and came out.
    /// </summary>
    public class dtsUretim : DataSet
    {
        public dtsUretim()
        {
            // Property initializers run before the constructor body, so the three tables already
            // exist here. Reports find them by these names.
            Tables.Add(dtUretim);
            Tables.Add(dtGirenler);
            Tables.Add(dtCikanlar);
        }

        public dtUretimDataTable dtUretim { get; } = new dtUretimDataTable();
        /// <summary>
        /// Both lists use the same table type and are told apart only by the name passed in.
        /// </summary>
        public dtIslemlerDataTable dtGirenler { get; } = new dtIslemlerDataTable("dtGirenler");
        public dtIslemlerDataTable dtCikanlar { get; } = new dtIslemlerDataTable("dtCikanlar");

        public class dtUretimDataTable : DataTable
        {
            public dtUretimDataTable() : base("dtUretim")
            {
                Columns.Add("UretimZamani", typeof(DateTime));
                Columns.Add("Personel", typeof(string));
                Columns.Add("Fire", typeof(decimal));
            }

            public DataRow AdddtUretimRow(DateTime UretimZamani, string Personel, decimal Fire)
            {
                // Values go in column order: UretimZamani, Personel, Fire.
                return Rows.Add(UretimZamani, Personel, Fire);
            }
        }

        public class dtIslemlerDataTable : DataTable
        {
            public dtIslemlerDataTable(string ad) : base(ad)
            {
                Columns.Add("Urun", typeof(string));
                Columns.Add("Miktar", typeof(decimal));
            }

            /// <summary>
            /// AdddtGirenlerRow and AdddtCikanlarRow do the same thing, and either works on either
            /// table.
            /// </summary>
            public DataRow AdddtGirenlerRow(string Urun, decimal Miktar)
            {
                return Rows.Add(Urun, Miktar);
            }

            public DataRow AdddtCikanlarRow(string Urun, decimal Miktar)
            {
                return Rows.Add(Urun, Miktar);
            }
        }
    }
}
