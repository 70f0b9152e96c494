/*
 * Describes one person's status entry as a WCF data contract that a client can edit and send back:
 * a date range, optional times of day, a note, a shift type id, a state and validation messages.
 */
using System;
using System.Runtime.Serialization;

namespace DRARIVEL.PersonStatusService.Contracts.DataContracts
{
    [DataContract]
    public class EditablePersonStatusDto
    {
        [DataMember]
        public int? PersonStatusId { get; set; }

        [DataMember]
        public int PersonId { get; set; }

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
        public int ShiftTypeId { get; set; }

        [DataMember]
        public PersonStatusStatus StatusStatus { get; set; } // 5 - Request, 10 - Approved

        [DataMember]
        public ValidationInfoDTO[] ValidationInfos { get; set; }
    }
}
