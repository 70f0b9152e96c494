/*
 * Keeps person status entries in an in-memory dictionary keyed by id and checks them against shift
 * types read once from ShiftTypes.xml in the application's base directory. Saving runs
 * ValidatePersStatusDTO first and stores an entry only when it has no validation notes, assigning
 * the next id when none is given; reading by id re-runs the same checks. GetWritableShiftTypes
 * both answers clients and backs the shift-type rule in validation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using DRARIVEL.PersonStatusService.Contracts.DataContracts;
using DRARIVEL.PersonStatusService.Contracts.ServiceContracts;
using Jalbeno.WCF.Common.Contracts.DataContracts;

namespace DRARIVEL.PersonStatusService
{
    /// <summary>
    /// Single instance mode means one object serves every call, so the statuses dictionary persists
    /// between requests, and ServiceHost can be given an already built instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class PersonStatusService : IPersonStatusService
    {
        /// <summary>
        /// Each element is expected to carry ShiftTypeId, Name and a space-separated PersonIds
        /// attribute.
        /// </summary>
        private readonly XElement[] shiftTypes = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShiftTypes.xml")).Root.Elements().ToArray();
        private readonly Dictionary<int, EditablePersonStatusDto> statuses = new Dictionary<int, EditablePersonStatusDto>();

        public PersonStatusDTO[] GetPersonStatusByPerson(Period period, int personId)
        {
            // The period test is an inclusive overlap: an entry from Jan 30 to Feb 2 is listed for
            // January. The shift type lookup uses First, which throws if the stored id has no
            // element.
            return statuses.Values
                .Where(s => s.PersonId == personId && s.StartDate <= period.EndDate && s.EndDate >= period.StartDate)
                .OrderBy(s => s.StartDate)
                .Select(s => new PersonStatusDTO
                {
                    PersonStatusId = s.PersonStatusId,
                    StartDate = s.StartDate,
                    EndDate = s.EndDate,
                    StartTime = s.StartTime,
                    EndTime = s.EndTime,
                    Note = s.Note,
                    ShiftTypeName = (string)shiftTypes.First(t => (int)t.Attribute("ShiftTypeId") == s.ShiftTypeId).Attribute("Name"),
                    StatusStatusName = s.StatusStatus.ToString(),
                    IsEditable = s.StatusStatus != PersonStatusStatus.Rejected && s.StatusStatus != PersonStatusStatus.Canceled,
                    ShiftTypeId = s.ShiftTypeId
                })
                .ToArray();
        }

        public EditablePersonStatusDto GetEditablePersonStatusByID(int statusId)
        {
            // Re-validating refreshes ValidationInfos on the stored object itself; an unknown id
            // yields null.
            return statuses.TryGetValue(statusId, out var status) ? ValidatePersStatusDTO(status) : null;
        }

        public EditablePersonStatusDto SavePersStatus(EditablePersonStatusDto persStatus)
        {
            if (ValidatePersStatusDTO(persStatus).ValidationInfos.Length > 0)
            {
                return persStatus;
            }
            // DefaultIfEmpty makes the first id 1 on an empty store; with keys {1, 4} the new id
            // is 5, since deleted ids are not reused.
            persStatus.PersonStatusId = persStatus.PersonStatusId ?? statuses.Keys.DefaultIfEmpty().Max() + 1;
            // A given id replaces any entry under that key, or creates one there if absent.
            statuses[persStatus.PersonStatusId.Value] = persStatus;
            return persStatus;
        }

        public EditablePersonStatusDto ValidatePersStatusDTO(EditablePersonStatusDto persStatus)
        {
            var infos = new List<ValidationInfoDTO>();
            // Equal start and end dates pass, so single-day entries are allowed.
            if (persStatus.EndDate < persStatus.StartDate)
            {
                infos.Add(new ValidationInfoDTO("EndDate is before StartDate."));
            }
            if (GetWritableShiftTypes(persStatus.PersonId).All(t => t.ShiftTypeId != persStatus.ShiftTypeId))
            {
                infos.Add(new ValidationInfoDTO("This person may not record this shift type."));
            }
            // Notes are replaced, not appended, so a fixed entry loses its old notes on the next
            // check.
            persStatus.ValidationInfos = infos.ToArray();
            return persStatus;
        }

        public bool DeletePersonStatusDTO(EditablePersonStatusDto personStatus)
        {
            // Returns false for an entry without an id or with an id already removed.
            return personStatus.PersonStatusId.HasValue && statuses.Remove(personStatus.PersonStatusId.Value);
        }

        public ShiftTypeDTO[] GetWritableShiftTypes(int personId)
        {
            // Matching compares whole tokens: PersonIds "1 12" matches person 1 and 12 but not 2.
            return shiftTypes
                .Where(t => ((string)t.Attribute("PersonIds")).Split(' ').Contains(personId.ToString()))
                .Select(t => new ShiftTypeDTO { Name = (string)t.Attribute("Name"), ShiftTypeId = (int)t.Attribute("ShiftTypeId") })
                .ToArray();
        }
    }
}
