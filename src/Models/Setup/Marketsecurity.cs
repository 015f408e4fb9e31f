/*
 * Describes a market security for the setup grid, storing its type as an int and exposing it as a
 * SecurityType enum for editing.
 */
namespace ElectrumApplication.Models.Setup
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using ElectrumApplication.Resources;


    public class MarketSecurity
    {
        private int sec_Id;

        private string short_Name;

        int sec_Type;


        public int  Sec_Id
        {
            get { return this.sec_Id; }
            set { this.sec_Id = value; }
        }

        [Display(Name = "Short_Name", ResourceType = typeof(EnumResources))]
        [Required(ErrorMessageResourceType = typeof(EnumResources), ErrorMessageResourceName = "Short_NameErr")]
        public string Short_Name
        {
            get { return this.short_Name; }
            set { this.short_Name = value; }
        }

        /// <summary>
        /// ReadOnly marks the raw int as not editable; edits reach it through Security_Type.
        /// </summary>
        [ReadOnly(true)]
        public int Sec_Type
        {
            get { return this.sec_Type; }
            set { this.sec_Type = value; }
        }


        [UIHint("Enum")]
        [Required]
        [Display(Name = "Security_Type", ResourceType = typeof(EnumResources))]
        public SecurityType Security_Type
        {
            get
            {
                // Security_Type is a view of Sec_Type, so setting either updates the same field;
                // an int with no matching enum member still casts without error.
                return (SecurityType)this.Sec_Type;
            }

            set
            {
                this.Sec_Type = (int)value;
            }
        }
    }
}
