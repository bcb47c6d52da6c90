// Stand-in for MyLibrary.MyTools: writes text files and lists a folder's files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MyLibrary
{
    public class MyTools
    {
        private static readonly Lazy<MyTools> lazy = new Lazy<MyTools>(() => new MyTools());
        public static MyTools Instance { get { return lazy.Value; } }

        public class Dosya
        {
            public string DosyaYolu { get; set; }
            public string DosyaAdi { get; set; }
        }

        /// <summary>Writes one line per item; on failure the error text is in mesaj.</summary>
        public bool ListToTxtFile(string yol, List<string> satirlar, out string mesaj)
        {
            try
            {
                File.WriteAllLines(yol, satirlar);
                mesaj = "";
                return true;
            }
            catch (Exception ex)
            {
                mesaj = ex.Message;
                return false;
            }
        }

        /// <summary>The folder's files; none when the folder does not exist.</summary>
        public List<Dosya> FizikselDosyalariGetir(string klasor)
        {
            if (!Directory.Exists(klasor)) return new List<Dosya>();
            return Directory.GetFiles(klasor).OrderBy(f => f)
                .Select(f => new Dosya { DosyaYolu = Path.GetFullPath(f), DosyaAdi = Path.GetFileName(f) }).ToList();
        }
    }
}
