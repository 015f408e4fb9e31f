/*
 * Models a market security with a number, a short name, a description and a type. The type lives
 * as an int in Sec_Type and is read and written as a SecurityType through Security_Type; captions
 * and required-field messages come from EnumResources.
 */
using System;
using System.Web;
using ElectrumApplication.Data;
using System.ComponentModel.DataAnnotations;
using ElectrumApplication.Resources;
using System.ComponentModel;

namespace ElectrumApplication.Models
{
    public class MarketSecurity
    {

        private int _Sec_Id;

        private string _Short_Name;

        private string _Description;

        private int _Sec_Type;


        public int Sec_Id
        {
            get
            {
                return this._Sec_Id;
            }
            set
            {
                if ((this._Sec_Id != value))
                {
                    this._Sec_Id = value;
                }
            }
        }

        /// <summary>
        /// An empty or missing short name fails validation with the Short_NameErr resource text.
        /// </summary>
        [Display(Name = "Short_Name", ResourceType = typeof(ElectrumApplication.Resources.EnumResources))]
        [Required(ErrorMessageResourceType = typeof(ElectrumApplication.Resources.EnumResources), ErrorMessageResourceName = "Short_NameErr")]

        
        public string Short_Name
        {
            get
            {
                return this._Short_Name;
            }
            set
            {
                if ((this._Short_Name != value))
                {
                    this._Short_Name = value;
                }
            }
        }

        /// <summary>
        /// Likewise, a missing description fails with the DescriptionErr text.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ElectrumApplication.Resources.EnumResources), ErrorMessageResourceName = "DescriptionErr")]
        [Display(Name = "Description", ResourceType = typeof(ElectrumApplication.Resources.EnumResources))]

        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this._Description = value;
                }
            }
        }

        /// <summary>
        /// The raw stored type number; the ReadOnly flag marks it as not editable for
        /// component-model consumers, while Security_Type is the editable view of it.
        /// </summary>
        [ReadOnly(true) ]
        public int Sec_Type
        {
            get
            {
                return this._Sec_Type;
            }
            set
            {
                if ((this._Sec_Type != value))
                {
                   
                    this._Sec_Type = value;
                }
            }
        }

         

        /// <summary>
        /// Casts both ways: setting SecurityType.Ccy stores its numeric value in Sec_Type, and any
        /// int in Sec_Type, even one with no named member, reads back as that cast.
        /// </summary>
        [Display(Name = "Security_Type", ResourceType = typeof(ElectrumApplication.Resources.EnumResources))]
        [Required]
        [UIHint("Enum")]
        public SecurityType Security_Type
        {
            get { return (SecurityType)this.Sec_Type; }
            set { this.Sec_Type = (int)value; }
           
        }
    }
}
