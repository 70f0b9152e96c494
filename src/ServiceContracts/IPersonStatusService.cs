/*
 * WCF service contract for person status entries. It lists a person's entries within a Period,
 * fetches one entry by id in editable form, validates, saves or deletes an entry, and lists the
 * shift types writable for a person. Validate and save each return an editable DTO to the caller.
 */
using System.ServiceModel;
using DRARIVEL.PersonStatusService.Contracts.DataContracts;
using Jalbeno.WCF.Common.Contracts.DataContracts;

namespace DRARIVEL.PersonStatusService.Contracts.ServiceContracts
{
    [ServiceContract]
    public interface IPersonStatusService
    {
        [OperationContract]
        PersonStatusDTO[] GetPersonStatusByPerson(Period period, int personId);

        [OperationContract]
        EditablePersonStatusDto GetEditablePersonStatusByID(int statusId);

        [OperationContract]
        EditablePersonStatusDto SavePersStatus(EditablePersonStatusDto persStatus);

        [OperationContract]
        EditablePersonStatusDto ValidatePersStatusDTO(EditablePersonStatusDto persStatus);

        [OperationContract]
        bool DeletePersonStatusDTO(EditablePersonStatusDto personStatus);

        [OperationContract]
        ShiftTypeDTO[] GetWritableShiftTypes(int personId);
    }
}
