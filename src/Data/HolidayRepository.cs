using System.Collections.Generic;
using System.Linq;
using System.Web;
using ElectrumApplication.Models;

namespace ElectrumApplication.Data
{
    public class HolidayRepository
    {

        private static readonly List<Holiday> holidays = new List<Holiday> {
			    new Holiday{ Sec_Id = 1, Holiday_Type= HolidayType.Calc, City_Name= CityName.HEL, Holidays_marketSecurityId = 1},
                 new Holiday{ Sec_Id = 2, Holiday_Type= HolidayType.Pmt, City_Name=CityName.LON, Holidays_marketSecurityId = 2 }
                
            };

        /// <summary>
        /// The stored holidays, kept in memory for the life of the application; they start as the
        /// samples above. Holidays_marketSecurityId is each row's own id; HolidayTypeId stays 0.
        /// </summary>
        public static IList<Holiday> GetHolidaysMarketsecurity()
        {
            return holidays;
        }

        /// <summary>
        /// Stores the holiday for security SecId under the next free Holidays_marketSecurityId.
        /// </summary>
        public static void Insert(Holiday p_Holiday, int SecId)
        {
            p_Holiday.Sec_Id = SecId;
            p_Holiday.Holidays_marketSecurityId = holidays.Count == 0 ? 1 : holidays.Max(h => h.Holidays_marketSecurityId) + 1;
            holidays.Add(p_Holiday);
        }

        /// <summary>
        /// Replaces the holiday of security p_SecId whose Holidays_marketSecurityId the
        /// given holiday carries; nothing changes where the security has no such holiday.
        /// </summary>
        public static void Update(Holiday p_Holiday, int p_SecId)
        {
            int index = holidays.FindIndex(h => h.Sec_Id == p_SecId && h.Holidays_marketSecurityId == p_Holiday.Holidays_marketSecurityId);
            if (index >= 0)
            {
                p_Holiday.Sec_Id = p_SecId;
                holidays[index] = p_Holiday;
            }
        }
    }
}
