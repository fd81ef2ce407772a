/*
 * Staff room record in the dbo.StaffRooms table, keyed by room number. It records the room's
 * capacities, building, department and closed flag, and works out how many places are free.
 */
using Models.Base;
using Models.Housing.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.Housing
{
    [Table("StaffRooms", Schema = "dbo")]
    [PrimaryKey("RoomNumber")]
    public class StaffRoomModel: IAuditModel
    {
        [Display(ResourceType = typeof(HousingTransactionRes), Name = "RoomLabel")]
        public string RoomNumber { get; set; }
        public byte? RoomTypeCode { get; set; }

        [Display(ResourceType = typeof(HousingTransactionRes), Name = "RoomCapacityLabel")]
        public byte? Capacity { get; set; }
        public byte? MaximumCapacity { get; set;}
        public string Place { get; set;}

        [Display(ResourceType = typeof(HousingTransactionRes), Name = "RoomActualCapacityLabel")]
        public byte? ActualCapacity { get; set; }

        public string BuildingCode { get; set; }
        public string DepartmentCode { get; set; }
        public bool? Closed { get; set; }


        /// <summary>
        /// A computed value with no setter. A null Capacity or ActualCapacity counts as 0, and the
        /// byte values are subtracted as int. For example, Capacity 4 and ActualCapacity 1 give 3.
        /// The result goes negative when ActualCapacity is above Capacity.
        /// </summary>
        public int? AvailableCount { get { return Capacity.GetValueOrDefault() - ActualCapacity.GetValueOrDefault(); } }
    }
}
