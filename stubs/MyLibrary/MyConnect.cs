// Stand-in for MyLibrary.MyConnect: runs the program's SQL on PostgreSQL through Npgsql.
// The SqlClient-style connection string is turned into an Npgsql one and [NAME] identifiers into
// "NAME". Errors are not thrown: they land in exp (null on success).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace MyLibrary
{
    public class MyConnect
    {
        private static readonly Lazy<MyConnect> lazy = new Lazy<MyConnect>(() => new MyConnect());
        public static MyConnect Instance { get { return lazy.Value; } }

        /// <summary>The last command's error; the callers pass it as their out argument.</summary>
        public Exception exp;

        public class KomutArgumanlari
        {
            public object Parametre { get; set; }
            public string ParametreAdi { get; set; }
        }

        /// <summary>"Data Source=host, port;Initial Catalog=db;User ID=u;Password=p" becomes an Npgsql connection string.</summary>
        public static string NpgsqlBaglantisi(string baglanti)
        {
            var kaynak = new DbConnectionStringBuilder { ConnectionString = baglanti };
            var hedef = new NpgsqlConnectionStringBuilder();
            string sunucu = Deger(kaynak, "Data Source") ?? Deger(kaynak, "Server") ?? "";
            var parcalar = sunucu.Split(',');
            hedef.Host = parcalar[0].Trim();
            if (parcalar.Length > 1 && int.TryParse(parcalar[1].Trim(), out int port)) hedef.Port = port;
            hedef.Database = Deger(kaynak, "Initial Catalog") ?? Deger(kaynak, "Database");
            hedef.Username = Deger(kaynak, "User ID");
            hedef.Password = Deger(kaynak, "Password");
            return hedef.ConnectionString;
        }

        private static string Deger(DbConnectionStringBuilder b, string anahtar)
        {
            return b.TryGetValue(anahtar, out object deger) ? deger?.ToString() : null;
        }

        private static string SqlCevir(string sql)
        {
            return Regex.Replace(sql, @"\[([^\]]+)\]", "\"$1\"");
        }

        private T Calistir<T>(string baglanti, string sql, CommandType komutTipi, int zamanAsimi, KomutArgumanlari[] sqlArguman, Func<NpgsqlCommand, T> is_, T hataDegeri, out Exception hata)
        {
            hata = null;
            try
            {
                using (var conn = new NpgsqlConnection(NpgsqlBaglantisi(baglanti)))
                using (var cmd = new NpgsqlCommand(komutTipi == CommandType.Text ? SqlCevir(sql) : sql, conn))
                {
                    cmd.CommandType = komutTipi;
                    cmd.CommandTimeout = zamanAsimi;
                    foreach (var arguman in sqlArguman ?? new KomutArgumanlari[0])
                        cmd.Parameters.AddWithValue(komutTipi == CommandType.StoredProcedure ? arguman.ParametreAdi.TrimStart('@') : arguman.ParametreAdi, arguman.Parametre ?? DBNull.Value);
                    conn.Open();
                    return is_(cmd);
                }
            }
            catch (Exception ex)
            {
                hata = ex;
                return hataDegeri;
            }
        }

        public bool ConnectionControl(string baglanti, out Exception exp)
        {
            exp = null;
            try
            {
                using (var conn = new NpgsqlConnection(NpgsqlBaglantisi(baglanti)))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                exp = ex;
                return false;
            }
        }

        /// <summary>The rows as a DataTable; a failed read gives an empty table. Lower-case names come back upper-case, as SQL Server keeps the written names.</summary>
        public DataTable ExecuteReader(string baglanti, string sql, CommandType komutTipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] sqlArguman)
        {
            return Calistir(baglanti, sql, komutTipi, zamanAsimi, sqlArguman, cmd =>
            {
                var dt = new DataTable();
                using (var dr = cmd.ExecuteReader())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string ad = dr.GetName(i);
                        if (ad == ad.ToLowerInvariant()) ad = ad.ToUpperInvariant();
                        string benzersiz = ad;
                        for (int n = 1; dt.Columns.Contains(benzersiz); n++) benzersiz = ad + n;
                        dt.Columns.Add(benzersiz, dr.GetFieldType(i));
                    }
                    var degerler = new object[dr.FieldCount];
                    while (dr.Read())
                    {
                        dr.GetValues(degerler);
                        dt.Rows.Add(degerler);
                    }
                }
                return dt;
            }, new DataTable(), out exp);
        }

        public DataTable ExecuteReader(string baglanti, string sql, CommandType komutTipi = CommandType.Text, int zamanAsimi = 60, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteReader(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman);
        }

        public object ExecuteScalar(string baglanti, string sql, CommandType komutTipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] sqlArguman)
        {
            return Calistir(baglanti, sql, komutTipi, zamanAsimi, sqlArguman, cmd => cmd.ExecuteScalar(), null, out exp);
        }

        public object ExecuteScalar(string baglanti, string sql, CommandType komutTipi = CommandType.Text, int zamanAsimi = 60, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteScalar(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman);
        }

        public int ExecuteScalar_Int(string baglanti, string sql, CommandType komutTipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteScalar(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman)._ToIntegerR();
        }

        public int ExecuteScalar_Int(string baglanti, string sql, CommandType komutTipi = CommandType.Text, int zamanAsimi = 60, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteScalar_Int(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman);
        }

        public decimal ExecuteScalar_Decimal(string baglanti, string sql, CommandType komutTipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteScalar(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman)._ToDecimalR();
        }

        public decimal ExecuteScalar_Decimal(string baglanti, string sql, CommandType komutTipi = CommandType.Text, int zamanAsimi = 60, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteScalar_Decimal(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman);
        }

        public int ExecuteNonQuery(string baglanti, string sql, CommandType komutTipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] sqlArguman)
        {
            return Calistir(baglanti, sql, komutTipi, zamanAsimi, sqlArguman, cmd => cmd.ExecuteNonQuery(), -1, out exp);
        }

        public int ExecuteNonQuery(string baglanti, string sql, CommandType komutTipi = CommandType.Text, int zamanAsimi = 60, params KomutArgumanlari[] sqlArguman)
        {
            return ExecuteNonQuery(baglanti, sql, komutTipi, zamanAsimi, out exp, sqlArguman);
        }
    }
}
