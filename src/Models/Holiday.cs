/*
 * Models one holiday row of a security, with the city kept as a number in Holidays_Id and exposed
 * both as a CityName enum and as its member name. Display captions come from EnumResources, and
 * UIHint("Enum") selects the Enum editor template for the two enum properties.
 */
using System;
using System.Web;
using ElectrumApplication.Data;
using System.ComponentModel.DataAnnotations;
using ElectrumApplication.Resources;
using System.ComponentModel;

namespace ElectrumApplication.Models
{
    public class Holiday
    {
        private int _Sec_Id;

        private int _Holidays_marketSecurityId;

        private int _HolidayTypeId;

        private int _Holidays_Id;

        private HolidayType _Holiday_Type;

        public int Sec_Id
        {
            get
            {
                return this._Sec_Id;
            }
            set
            {
                // The equality check only skips a redundant write; the stored value ends up the
                // same either way.
                if ((this._Sec_Id != value))
                {
                    this._Sec_Id = value;
                }
            }
        }


        public int Holidays_marketSecurityId
        {
            get
            {
                return this._Holidays_marketSecurityId;
            }
            set
            {
                if ((this._Holidays_marketSecurityId != value))
                {
                    this._Holidays_marketSecurityId = value;
                }
            }
        }

        public int HolidayTypeId
        {
            get
            {
                return this._HolidayTypeId;
            }
            set
            {
                if ((this._HolidayTypeId != value))
                {
                   
                    this._HolidayTypeId = value;
                }
            }
        }




        public int Holidays_Id
        {
            get
            {
                return this._Holidays_Id;
            }
            set
            {
                if ((this._Holidays_Id != value))
                {
                   
                    this._Holidays_Id = value;
                }
            }
        }


        /// <summary>
        /// Holiday_Type is the only enum here with a backing field of its own.
        /// </summary>
        [Display(Name = "Holiday_Type", ResourceType = typeof(ElectrumApplication.Resources.EnumResources))]
        [Required]
        [UIHint("Enum")]
        public HolidayType Holiday_Type
        {
            get { return _Holiday_Type; }
            set
            {
                _Holiday_Type = value;
            }
        }

        /// <summary>
        /// City_Name has no field of its own: setting CityName.LON writes its numeric value into
        /// Holidays_Id, and reading casts Holidays_Id back, so the two properties always agree.
        /// </summary>
        [Display(Name = "City_Name", ResourceType = typeof(ElectrumApplication.Resources.EnumResources))]
        [Required]
        [UIHint("Enum")]
        public CityName City_Name
        {
            get { return (CityName)this.Holidays_Id; }
            set { this.Holidays_Id = (int)value; }

        }


        /// <summary>
        /// Marked read-only for component-model consumers, yet its setter still parses a name back
        /// into City_Name.
        /// </summary>
        [ReadOnly(true)]
        public string CityNameString
        {
            get { return City_Name.ToString(); }
            set
            {
                // Enum.Parse takes a member name such as "HEL", matching case, and throws on null
                // or on a name that is not a CityName member.
                City_Name = (CityName)Enum.Parse(typeof(CityName), value);

            }
        }
    }
}
