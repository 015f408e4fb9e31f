/*
 * Holds one holiday row for a market security; its enum-typed properties for the grid read and
 * write the same int fields as their numeric counterparts.
 */
namespace ElectrumApplication.Models.Setup
{
    using ElectrumApplication.Resources;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    public class Holiday
    {
        private int sec_Id;

        private int holidays_marketSecurityId;

        private int holidayTypeId;

        int holidays_Id;

        private HolidayType holiday_Type;

        public int Sec_Id
        {
            get { return this.sec_Id; }
            set { this.sec_Id = value; }
        }

        public int Holidays_marketSecurityId
        {
            get { return this.holidays_marketSecurityId; }
            set { this.holidays_marketSecurityId = value; }
        }

        public int HolidayTypeId
        {
            get { return this.holidayTypeId; }
            set { this.holidayTypeId = value; }
        }

        public int Holidays_Id
        {
            get { return this.holidays_Id; }
            set { this.holidays_Id = value; }
        }
       [Display(Name = "Holiday_Type", ResourceType = typeof(EnumResources))]
        [Required]
        [UIHint("Enum")]
        public HolidayType Holiday_Type
        {
            // Holiday_Type keeps its own field; setting it leaves HolidayTypeId unchanged.
            get { return this.holiday_Type; }
            set { this.holiday_Type = value; }
        }


       [Display(Name = "City_Name", ResourceType = typeof(EnumResources))]
       [Required]
       [UIHint("Enum")]
       public CityName City_Name
       {
           get
           {
               // City_Name has no field of its own but reinterprets Holidays_Id, so a city whose
               // enum value is 3 stores Holidays_Id = 3 and changing either changes the other.
               return (CityName)this.Holidays_Id;
           }

           set
           {
                this.Holidays_Id = (int)value;
           }
       }


       [ReadOnly(true)]
       public string CityNameString
       {
           get
           {
               return this.City_Name.ToString();
           }
           set
           {
               // Enum.Parse matches member names case-sensitively and also accepts numeric
               // strings; a null or unknown name throws before City_Name is set.
               this.City_Name = (CityName)(System.Enum.Parse(typeof(CityName), value));
           }
       }
        
    }
}
