/*
 * A plain model holding a base currency's national text and its security type as settable
 * properties.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using ElectrumApplication.Resources;

namespace ElectrumApplication.Models.General
{
    public class Base
    {
        public string BaseCcyNational
        {
            get;
            set;
        }
        public SecurityType BaseCcy
        {
            get;
            set;
        }
    }
}
