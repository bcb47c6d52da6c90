// Stand-in for MyLibrary.MyExtension: tolerant conversions. Null, DBNull or an unreadable value
// gives the type's default.
using System;
using System.Globalization;

namespace MyLibrary
{
    public static class MyExtension
    {
        private static bool Bos(object deger) { return deger == null || deger is DBNull; }

        public static string _ToString(this object deger) { return Bos(deger) ? "" : deger.ToString(); }

        public static int _ToIntegerR(this object deger)
        {
            if (Bos(deger)) return 0;
            if (deger is IConvertible && !(deger is string))
                try { return Convert.ToInt32(deger); } catch { return 0; }
            return int.TryParse(deger.ToString().Trim(), out int sonuc) ? sonuc : 0;
        }

        public static double _ToDoubleR(this object deger)
        {
            if (Bos(deger)) return 0;
            if (deger is IConvertible && !(deger is string))
                try { return Convert.ToDouble(deger); } catch { return 0; }
            return deger.ToString()._StringToDouble();
        }

        public static decimal _ToDecimalR(this object deger)
        {
            if (Bos(deger)) return 0;
            if (deger is IConvertible && !(deger is string))
                try { return Convert.ToDecimal(deger); } catch { return 0; }
            return deger.ToString()._StringToDecimal();
        }

        public static DateTime _ToDateTimeR(this object deger)
        {
            if (Bos(deger)) return default(DateTime);
            if (deger is DateTime tarih) return tarih;
            return DateTime.TryParse(deger.ToString(), out DateTime sonuc) ? sonuc : default(DateTime);
        }

        public static bool _ToBooleanR(this object deger)
        {
            if (Bos(deger)) return false;
            if (deger is bool b) return b;
            string metin = deger.ToString().Trim();
            if (bool.TryParse(metin, out bool sonuc)) return sonuc;
            return double.TryParse(metin, NumberStyles.Any, CultureInfo.InvariantCulture, out double sayi) && sayi != 0;
        }

        /// <summary>Reads the number in the current culture; an unreadable text gives 0.</summary>
        public static double _StringToDouble(this string deger)
        {
            return double.TryParse(deger, NumberStyles.Any, CultureInfo.CurrentCulture, out double sonuc) ? sonuc : 0;
        }

        public static decimal _StringToDecimal(this string deger)
        {
            return decimal.TryParse(deger, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal sonuc) ? sonuc : 0;
        }

        public static bool _ToStringIsEmpty(this string deger) { return string.IsNullOrWhiteSpace(deger); }

        public static DateTime _ToDateTimeOnly(this DateTime deger) { return deger.Date; }
    }
}
