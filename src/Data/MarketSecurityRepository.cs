using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ElectrumApplication.Models;
using System.Data;

namespace ElectrumApplication.Data
{
    public class MarketSecurityRepository
    {

        /// <summary>
        /// Builds a new list on every call, so changes made to returned objects are never seen by
        /// later calls.
        /// </summary>
        public static IList<MarketSecurity> GetMarketsecurity()
        {
            return new List<MarketSecurity> {
			    new MarketSecurity{ Sec_Id = 1, Short_Name="Swap", Security_Type=SecurityType.Commodity},
                 new MarketSecurity{ Sec_Id = 2, Short_Name="single", Security_Type=SecurityType.Ccy },
                 new MarketSecurity{ Sec_Id = 3, Short_Name="double", Security_Type=SecurityType.Interest_Rate} 
            };
        }

        /// <summary>
        /// Returns the first match, or null when nothing matches. The predicate always runs over
        /// freshly built sample data.
        /// </summary>
        public static MarketSecurity One(Func<MarketSecurity, bool> predicate)
        {
           return GetMarketsecurity().Where(predicate).FirstOrDefault();
        }

        public static void Insert(MarketSecurity p_MarketSecurity)
        {
        }

        public static void Update(MarketSecurity p_MarketSecurity, int p_intSecId)
        {
        }
    }
}
