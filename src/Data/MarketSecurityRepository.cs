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

        private static readonly List<MarketSecurity> marketSecurities = new List<MarketSecurity> {
			    new MarketSecurity{ Sec_Id = 1, Short_Name="Swap", Security_Type=SecurityType.Commodity},
                 new MarketSecurity{ Sec_Id = 2, Short_Name="single", Security_Type=SecurityType.Ccy },
                 new MarketSecurity{ Sec_Id = 3, Short_Name="double", Security_Type=SecurityType.Interest_Rate} 
            };

        /// <summary>
        /// The stored securities, kept in memory for the life of the application; they start as
        /// the samples above.
        /// </summary>
        public static IList<MarketSecurity> GetMarketsecurity()
        {
            return marketSecurities;
        }

        /// <summary>
        /// Returns a copy of the first stored match, or null when nothing matches; changes made to
        /// the copy are stored only through Update.
        /// </summary>
        public static MarketSecurity One(Func<MarketSecurity, bool> predicate)
        {
           return GetMarketsecurity().Where(predicate).Select(p => new MarketSecurity { Sec_Id = p.Sec_Id, Short_Name = p.Short_Name, Description = p.Description, Sec_Type = p.Sec_Type }).FirstOrDefault();
        }

        /// <summary>
        /// Stores a new security under the next free Sec_Id.
        /// </summary>
        public static void Insert(MarketSecurity p_MarketSecurity)
        {
            p_MarketSecurity.Sec_Id = marketSecurities.Count == 0 ? 1 : marketSecurities.Max(p => p.Sec_Id) + 1;
            marketSecurities.Add(p_MarketSecurity);
        }

        /// <summary>
        /// Stores the values for Sec_Id p_intSecId; an unknown Sec_Id stores nothing.
        /// </summary>
        public static void Update(MarketSecurity p_MarketSecurity, int p_intSecId)
        {
            int index = marketSecurities.FindIndex(p => p.Sec_Id == p_intSecId);
            if (index >= 0)
            {
                p_MarketSecurity.Sec_Id = p_intSecId;
                marketSecurities[index] = p_MarketSecurity;
            }
        }
    }
}
