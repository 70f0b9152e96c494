/*
 * Runs the service end to end through a real HTTP host and a WCF client channel. xUnit builds a
 * new class instance per test, so each test opens a fresh host with an empty store and closes it
 * in Dispose. The expectations depend on ShiftTypes.xml letting person 1 write shift types 1
 * (Vacation) and 2 (Sick leave) and person 2 write types 1 to 3.
 */
using System;
using System.Linq;
using System.ServiceModel;
using DRARIVEL.PersonStatusService.Contracts.DataContracts;
using DRARIVEL.PersonStatusService.Contracts.ServiceContracts;
using Jalbeno.WCF.Common.Contracts.DataContracts;
using Xunit;

namespace DRARIVEL.PersonStatusService.Tests
{
    public class PersonStatusServiceTests : IDisposable
    {
        private const string Address = "http://localhost:8734/PersonStatusServiceTests";
        private static readonly Period January = new Period { StartDate = new DateTime(2027, 1, 1), EndDate = new DateTime(2027, 1, 31) };
        /// <summary>
        /// Field initializers run per test, and the host must be open before the client sends its
        /// first call.
        /// </summary>
        private readonly ServiceHost host = Program.OpenHost(Address);
        private readonly IPersonStatusService client = new ChannelFactory<IPersonStatusService>(new BasicHttpBinding(), Address).CreateChannel();

        public void Dispose()
        {
            ((IClientChannel)client).Abort();
            // Closing the host frees the fixed address so the next test can open it again.
            host.Close();
        }

        private static EditablePersonStatusDto Status(int shiftTypeId, int startDay, int endDay, PersonStatusStatus statusStatus = PersonStatusStatus.Request)
        {
            return new EditablePersonStatusDto { PersonId = 1, ShiftTypeId = shiftTypeId, StartDate = new DateTime(2027, 1, startDay), EndDate = new DateTime(2027, 1, endDay), StatusStatus = statusStatus, Note = "note" };
        }

        [Fact]
        public void WritableShiftTypesAreThoseListingThePerson()
        {
            // Order follows the element order in ShiftTypes.xml, not the ids.
            Assert.Equal(new[] { "Vacation", "Sick leave" }, client.GetWritableShiftTypes(1).Select(t => t.Name));
            Assert.Equal(new[] { 1, 2, 3 }, client.GetWritableShiftTypes(2).Select(t => t.ShiftTypeId));
        }

        [Fact]
        public void SavedStatusesAreReadBackByIdAndByPerson()
        {
            var saved = client.SavePersStatus(Status(1, 5, 6));
            client.SavePersStatus(Status(2, 10, 12, PersonStatusStatus.Canceled));

            var read = client.GetEditablePersonStatusByID(saved.PersonStatusId.Value);
            Assert.Equal("note", read.Note);
            Assert.Empty(read.ValidationInfos);
            var listed = client.GetPersonStatusByPerson(January, 1);
            Assert.Equal(new[] { "Vacation", "Sick leave" }, listed.Select(s => s.ShiftTypeName));
            Assert.Equal(new[] { "Request", "Canceled" }, listed.Select(s => s.StatusStatusName));
            // The canceled entry is still stored and listed but marked not editable.
            Assert.Equal(new[] { true, false }, listed.Select(s => s.IsEditable));
            Assert.Empty(client.GetPersonStatusByPerson(new Period { StartDate = new DateTime(2027, 2, 1), EndDate = new DateTime(2027, 2, 28) }, 1));
        }

        [Fact]
        public void StatusBreakingBothRulesGetsTwoNotesAndIsNotStored()
        {
            // Shift type 3 is not writable for person 1 and day 4 precedes day 5, so both rules
            // fail; no id is assigned and nothing is stored.
            var status = Status(3, 5, 4);

            Assert.Equal(2, client.ValidatePersStatusDTO(status).ValidationInfos.Length);
            var saved = client.SavePersStatus(status);
            Assert.Equal(2, saved.ValidationInfos.Length);
            Assert.Null(saved.PersonStatusId);
            Assert.Empty(client.GetPersonStatusByPerson(January, 1));
        }

        [Fact]
        public void DeleteRemovesTheStatusOnce()
        {
            var saved = client.SavePersStatus(Status(1, 5, 6));

            Assert.True(client.DeletePersonStatusDTO(saved));
            // The second delete finds no key and reports false.
            Assert.False(client.DeletePersonStatusDTO(saved));
            Assert.Null(client.GetEditablePersonStatusByID(saved.PersonStatusId.Value));
        }
    }
}
