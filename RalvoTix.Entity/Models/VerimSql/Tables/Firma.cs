namespace RalvoTix.Entity.Models.VerimSql.Tables
{
    /// <summary>
    /// Id, FirmaUnvani and a three-state _JokerTorderex flag.
    /// </summary>
    public class Firma
    {
        public int FirmaId { get; set; }
        public string FirmaUnvani { get; set; }
        public bool? _JokerTorderex { get; set; }
    }
}
