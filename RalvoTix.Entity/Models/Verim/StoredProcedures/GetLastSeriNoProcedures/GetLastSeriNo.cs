/*
 * Single-value result of IGetLastSeriNoRepository.GetFromProcedure, held in the string sonSeriNo.
 */
namespace RalvoTix.Entity.Models.Verim.StoredProcedures.GetLastSeriNoProcedures
{
    public class GetLastSeriNo
    {
        public string sonSeriNo { get; set; }
    }
}
