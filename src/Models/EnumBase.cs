/*
 * Declares three enums with explicit integer values, each tagged so that component-model
 * conversions of its values go through LocalizedEnumConverter.
 */
using System.ComponentModel;
using System.Web.Mvc;

namespace ElectrumApplication.Models
{
	        [TypeConverter(typeof(LocalizedEnumConverter))]
	        public enum CityName
	        {
		        /// <summary>
		        /// Numbering starts at 1, so a default value of zero matches no named member.
		        /// </summary>
		        NYC = 1,
		        HEL = 2,
		        STO = 3,
		        OSL = 4,
		        LON = 5,
		        NP = 6,
		        TG = 7
	        };

	        [TypeConverter(typeof(LocalizedEnumConverter))]
	        public enum HolidayType
	        {
		        Pmt = 1,
		        Calc = 2
	        };

            #region Security_Type Templates

	        [TypeConverter(typeof(LocalizedEnumConverter))]
	        public enum SecurityType
	        {
		        Interest_Rate = 1,
		        Commodity = 2,
		        Ccy = 3
	        };
            
            #endregion
}
