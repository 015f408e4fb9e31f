/*
 * Holds one market security's data for an MVC view, with data annotations that draw display labels
 * and required-field error messages from EnumResources. The integer Sec_Type and the string
 * Security_Type are stored separately, and nothing here keeps them in step.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using ElectrumApplication.Resources;

namespace ElectrumApplication.Models
{
    public class ViewModelMarketSecurity
    {
        private int sec_Id;
        private string short_Name;
        private string description;
        private int sec_Type;
        private string security_Type;

        public int Sec_Id
        {
            get { return sec_Id; }
            set { sec_Id = value; }
        }
        /// <summary>
        /// The Display label and the Required error text are looked up in EnumResources under these
        /// key names.
        /// </summary>
        [Display(Name = "Short_Name", ResourceType = typeof(EnumResources))]
        [Required(ErrorMessageResourceType = typeof(EnumResources), ErrorMessageResourceName = "Short_NameErr")]
        public string Short_Name
        {
            get { return short_Name; }
            set { short_Name = value; }
        }
        [Display(Name = "Description", ResourceType = typeof(EnumResources))]
        [Required(ErrorMessageResourceType = typeof(EnumResources), ErrorMessageResourceName = "DescriptionErr")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// ReadOnly only adds metadata, so the public setter still assigns the value.
        /// </summary>
        [ReadOnly(true)]
        public int Sec_Type
        {
            get { return sec_Type; }
            set { sec_Type = value; }
        }
        /// <summary>
        /// UIHint makes MVC look for a template named Enum to render this string, and Required here
        /// uses the default message.
        /// </summary>
        [Display(Name = "Security_Type", ResourceType = typeof(EnumResources))]
        [Required]
        [UIHint("Enum")]
        public string Security_Type
        {
            get { return security_Type; }
            set { security_Type = value; }
        }
    }
}
