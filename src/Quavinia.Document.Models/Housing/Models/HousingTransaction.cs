/*
 * Housing assignment record for one employee, placing them in a building, room and housing type
 * from a given date. It maps to the dbo.HousingTransaction table keyed by Serial. Data-annotation
 * attributes supply localized labels and validation messages from HousingTransactionRes and
 * CommonRes. Housing type, building, room and date are the required inputs. The name fields carry
 * lookup text for display alongside the codes.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Housing.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.Housing
{
    [Table("HousingTransaction", Schema = "dbo")]
    [PrimaryKey("Serial")]
   
    public class HousingTransactionModel : IAuditModel
    {

        /// <summary>
        /// Nullable, so an unsaved record can have no Serial yet.
        /// </summary>
        public int? Serial { get; set; }

        [Display(ResourceType = typeof(HousingTransactionRes), Name = "EmployeeLabel")]
        public int? EmployeeCode { get; set; }

        [Display(ResourceType = typeof(HousingTransactionRes), Name = "PositionLabel")]
        public string Position { get; set; }

        /// <summary>
        /// Required rejects null, and Range 1–255 also rejects 0, so both cases report the same
        /// HousingTypeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(HousingTransactionRes), Name = "HousingTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(HousingTransactionRes), ErrorMessageResourceName = "HousingTypeRequired")]
        [Range(1,255,ErrorMessageResourceType = typeof(HousingTransactionRes), ErrorMessageResourceName = "HousingTypeRequired")]
        public byte? HousingTypeCode { get; set; }

        [Display(ResourceType = typeof(HousingTransactionRes), Name = "BuildingLabel")]
        [Required(ErrorMessageResourceType = typeof(HousingTransactionRes), ErrorMessageResourceName = "BuildingRequired")]
        public string BuildingCode { get; set; }

        [Display(ResourceType = typeof(HousingTransactionRes), Name = "RoomLabel")]
        [Required(ErrorMessageResourceType = typeof(HousingTransactionRes), ErrorMessageResourceName = "RoomRequired")]
        public string RoomNumber { get; set; }

        /// <summary>
        /// Editors show the date as yyyy-MM-dd as well, since ApplyFormatInEditMode is set.
        /// </summary>
        [Display(ResourceType = typeof(HousingTransactionRes), Name = "HousingDateLabel")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        [Required(ErrorMessageResourceType = typeof(HousingTransactionRes), ErrorMessageResourceName = "HousingDateRequired")]

        public DateTime? HousingDate { get; set; }

        /// <summary>
        /// The fields from here on carry no validation attributes.
        /// </summary>
        public string SectionCode { get; set; }

        public string EmployeeName { get; set; }

        public string PositionName { get; set; }

        public string HousingTypeName { get; set; }

        public string BuildingName { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "MsgEmployeeNameEn")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "MsgEmployeeNameAr")]
        public string Arabic_Name { get; set; }

    }

}
