// Stand-in for the outside Jalbeno.WCF.Common library: only the Period that the contracts use.
using System;
using System.Runtime.Serialization;

namespace Jalbeno.WCF.Common.Contracts.DataContracts
{
    [DataContract]
    public class Period
    {
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
    }
}
