using System.Collections.Generic;
using System.Web;
using ElectrumApplication.Models;

namespace ElectrumApplication.Data
{
    public class HolidayRepository
    {

        /// <summary>
        /// Builds a new list on every call. Holidays_marketSecurityId and HolidayTypeId stay 0 in
        /// this data.
        /// </summary>
        public static IList<Holiday> GetHolidaysMarketsecurity()
        {
            return new List<Holiday> {
			    new Holiday{ Sec_Id = 1, Holiday_Type= HolidayType.Calc, City_Name= CityName.HEL},
                 new Holiday{ Sec_Id = 2, Holiday_Type= HolidayType.Pmt, City_Name=CityName.LON }
                
            };
        }

        public static void Insert(Holiday p_MakeSecurity, int SecId)
        {
        }

        public static void Update(Holiday p_HolydaysMarketSecurity, int p_Holy_MrktSecurity)
        {
        }
    }
}
