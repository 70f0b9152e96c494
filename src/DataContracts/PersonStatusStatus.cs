/*
 * States of a person status entry. Each EnumMember travels on the wire by its name, not by its
 * number.
 */
using System.Runtime.Serialization;

namespace DRARIVEL.PersonStatusService.Contracts.DataContracts
{
    [DataContract]
    public enum PersonStatusStatus
    {
        [EnumMember]
        Canceled = 105,
        [EnumMember]
        Rejected = 100,
        [EnumMember]
        Request = 5,
        [EnumMember]
        Approved = 10,
        [EnumMember]
        Absent = 15
    }
}
