/*
 * Carries the list of ElectrumApplication.Models market securities that the setup views render.
 */
namespace ElectrumApplication.Models.Setup
{
    using System.Collections.Generic;

    public class Setup
    {
        private IList<Models.MarketSecurity> marketSecurity;

        public IList<Models.MarketSecurity> MarketSecurity
        {
            get { return this.marketSecurity; }
            set { this.marketSecurity = value; }
        }
    }
}
