namespace ElectrumApplication.Models.Setup
{
    using System.Collections.Generic;

    public class Setup
    {
        private List<MarketSecurity> marketSecurity;

        public List<MarketSecurity> MarketSecurity
        {
            get { return this.marketSecurity; }
            set { this.marketSecurity = value; }
        }
    }
}
