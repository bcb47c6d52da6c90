using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using TORLEZO;
using TORLEZO.Parametreler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORLEZO.Tests
{
    /// <summary>
    /// Each test gets its own database (a copy of torlezo_sablon that scripts/pg.sh loads), its own
    /// program folder as working folder, and the station F01 / warehouse 1 logged in as the sample user.
    /// </summary>
    public abstract class Ortam : IDisposable
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("TORLEZO_PG_PORT") ?? "55432";
        public static readonly string Sifre = Environment.GetEnvironmentVariable("TORLEZO_PG_PASSWORD") ?? "torlezo";
        protected readonly string Veritabani = "test_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        protected readonly string Klasor = Path.Combine(Path.GetTempPath(), "torlezo_" + Guid.NewGuid().ToString("N"));

        public static string Baglanti(string veritabani, string sifre = null)
        {
            return $"Data Source=127.0.0.1, {Port};Initial Catalog={veritabani};Persist Security Info=True;  connection timeout=1024; User ID=postgres;Password={sifre ?? Sifre}";
        }

        protected Ortam(bool oturumAc = true)
        {
            Yonetim($"CREATE DATABASE {Veritabani} TEMPLATE torlezo_sablon");
            Directory.CreateDirectory(Klasor);
            clsGenel._pathAna = Klasor;
            Directory.SetCurrentDirectory(Klasor);
            clsGenel.MyConnect = Baglanti(Veritabani);
            clsGenel.IstasyonBilgileri = new clsIstasyonBilgisi { FirmaID = 1, FirmaKodu = "F01", AmbarID = 1, AmbarKodu = "A01" };
            clsGenel.User = oturumAc ? clsKullanicilar.Instance.KullaniciGirisi("1234") : null;
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            NpgsqlConnection.ClearAllPools();
            Yonetim($"DROP DATABASE IF EXISTS {Veritabani} WITH (FORCE)");
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Klasor, true);
        }

        private static void Yonetim(string sql)
        {
            using (var conn = new NpgsqlConnection($"Host=127.0.0.1;Port={Port};Username=postgres;Password={Sifre};Database=postgres;Pooling=false"))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs SQL on the test's database and returns the first value.</summary>
        protected object Sql(string sql)
        {
            using (var conn = new NpgsqlConnection(MyLibrary.MyConnect.NpgsqlBaglantisi(clsGenel.MyConnect)))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn)) return cmd.ExecuteScalar();
            }
        }

        /// <summary>Makes the database refuse new voucher headers of type tur; null lifts it.</summary>
        protected void FisReddet(int? tur)
        {
            Sql("DROP TRIGGER IF EXISTS reddet ON LANRERO_F01_FBASLIK; CREATE OR REPLACE FUNCTION reddet() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN RAISE EXCEPTION 'reddedildi'; END $$;"
                + (tur == null ? "" : $" CREATE TRIGGER reddet BEFORE INSERT ON LANRERO_F01_FBASLIK FOR EACH ROW WHEN (NEW.TUR = {tur}) EXECUTE FUNCTION reddet();"));
        }

        protected decimal Stok(int itemID)
        {
            return Convert.ToDecimal(Sql($"SELECT COALESCE(SUM(\"BIRIM ADET\"), 0) FROM LANRERO_VW_F01_STOK WHERE ITEM_ID = {itemID}"));
        }
    }

    /// <summary>
    /// Drives the screens as a user would: clicks their buttons and answers each modal window
    /// (message boxes, pickers, dialogs) in the order they open.
    /// </summary>
    public static class Ekran
    {
        public static T Alan<T>(object nesne, string ad)
        {
            for (Type t = nesne.GetType(); t != null; t = t.BaseType)
            {
                var alan = t.GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (alan != null) return (T)alan.GetValue(nesne);
            }
            throw new MissingFieldException(nesne.GetType().Name, ad);
        }

        public static IEnumerable<Control> Tumu(Control kok)
        {
            foreach (Control c in kok.Controls)
            {
                yield return c;
                foreach (Control alt in Tumu(c)) yield return alt;
            }
        }

        /// <summary>The first button whose text starts with metin.</summary>
        public static Button Buton(Control kok, string metin)
        {
            var buton = Tumu(kok).OfType<Button>().FirstOrDefault(b => b.Text.Replace("\r\n", " ").StartsWith(metin));
            Assert.True(buton != null, "Düğme yok: " + metin + " (" + string.Join(" | ", Tumu(kok).OfType<Button>().Select(b => b.Text)) + ")");
            return buton;
        }

        public static void Tikla(Control kok, string metin) { Buton(kok, metin).PerformClick(); }

        public static string MesajMetni(Form f)
        {
            var alan = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return alan == null ? null : (string)alan.GetValue(f);
        }

        /// <summary>A responder that answers a message box containing parca.</summary>
        public static Action<Form> Mesaj(string parca, DialogResult cevap = DialogResult.OK)
        {
            return f =>
            {
                Assert.Contains(parca, MesajMetni(f) ?? ("(" + f.GetType().Name + ")"));
                f.DialogResult = cevap;
            };
        }

        /// <summary>A responder for a form of type T.</summary>
        public static Action<Form> Pencere<T>(Action<T> islem) where T : Form
        {
            return f =>
            {
                Assert.True(f is T, "Beklenen " + typeof(T).Name + ", açılan " + f.GetType().Name + " " + MesajMetni(f));
                islem((T)f);
            };
        }

        /// <summary>
        /// Runs islem; each modal window that opens meanwhile goes to the next responder, which
        /// must close it. Fails when a responder is left over or a window has no responder.
        /// </summary>
        public static void Yanitla(Action islem, params Action<Form>[] yanitlar)
        {
            var sira = new Queue<Action<Form>>(yanitlar);
            var gorulen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception hata = null;
            using (var zamanlayici = new Timer { Interval = 50 })
            {
                zamanlayici.Tick += (s, e) =>
                {
                    var acik = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !gorulen.Contains(f));
                    if (acik == null) return;
                    gorulen.Add(acik);
                    try
                    {
                        if (sira.Count == 0) throw new Xunit.Sdk.XunitException("Beklenmeyen pencere: " + acik.GetType().Name + " " + MesajMetni(acik));
                        sira.Dequeue()(acik);
                    }
                    catch (Exception ex)
                    {
                        hata = hata ?? ex;
                        acik.Close();
                    }
                };
                zamanlayici.Start();
                islem();
                // A window shown without blocking (a preview) is answered here.
                for (var son = DateTime.Now.AddSeconds(3); sira.Count > 0 && hata == null && DateTime.Now < son; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
                zamanlayici.Stop();
            }
            if (hata != null) throw new Exception("Pencere yanıtı başarısız", hata);
            Assert.True(sira.Count == 0, sira.Count + " pencere açılmadı.");
        }

        /// <summary>Calls a control's protected On... method, as the user's key press or click would.</summary>
        public static void Olay(object nesne, string yontem, EventArgs e)
        {
            nesne.GetType().GetMethod(yontem, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null).Invoke(nesne, new object[] { e });
        }

        /// <summary>Shows a form without blocking, as the main menu's screens stand open.</summary>
        public static T Ac<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
