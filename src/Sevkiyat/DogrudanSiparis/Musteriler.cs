/*
 * Plain data holder pairing an integer ID, a string and an untyped object.
 */
namespace TORLEZO.Sevkiyat.DogrudanSiparis
{
    class Musteriler
    {
        public int ID { get; set; }
        public string Unvan { get; set; }
        public object Islem { get; set; }
    }
}
