/*
 * Describes a person status entry for display over WCF. The state arrives only as a name, the
 * shift type arrives as both a name and an id, and IsEditable reports whether the entry may be
 * changed.
 */
using System;
using System.Runtime.Serialization;

namespace DRARIVEL.PersonStatusService.Contracts.DataContracts
{
    [DataContract]
    public class PersonStatusDTO
    {
        [DataMember]
        public int? PersonStatusId { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
        [DataMember]
        public TimeSpan? StartTime { get; set; }
        [DataMember]
        public TimeSpan? EndTime { get; set; }
        [DataMember]
        public string Note { get; set; }
        [DataMember]
        public string ShiftTypeName { get; set; }
        [DataMember]
        public string StatusStatusName { get; set; }
        [DataMember]
        public bool IsEditable { get; set; }
        [DataMember]
        public int ShiftTypeId { get; set; }
    }
}
