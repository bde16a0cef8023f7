namespace RalvoTix.Entity.Models.Verim.Tables.VardiyaTables
{
    /// <summary>
    /// Non-nullable VardiyaId with two nullable dates; nothing checks their order, so BitisTarihi
    /// may be null or earlier than BaslangicTarihi.
    /// </summary>
    public class Vardiya
    {
        public int VardiyaId { get; set; }
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
    }
}
