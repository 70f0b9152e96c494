/*
 * Names a shift type together with its id, as a WCF data contract.
 */
using System.Runtime.Serialization;

namespace DRARIVEL.PersonStatusService.Contracts.DataContracts
{
    [DataContract]
    public class ShiftTypeDTO
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int ShiftTypeId { get; set; }
    }
}
