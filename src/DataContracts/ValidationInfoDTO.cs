/*
 * Validation message for a person status entry, carrying a priority and an optional border color.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace DRARIVEL.PersonStatusService.Contracts.DataContracts
{
    [DataContract]
    public class ValidationInfoDTO
    {
        public ValidationInfoDTO()
        {
        }

        public ValidationInfoDTO(string text)
        {
            Text = text;
        }

        [DataMember]
        public int Priority { get; set; }
        [DataMember]
        public Color? BorderColor { get; set; }
        /// <summary>
        /// IsRequired makes deserialization fail when Text is absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Text { get; set; }
    }
}
