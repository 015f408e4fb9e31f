/*
 * Binds the resource enum converter to EnumResources, for localized text of the given enum type.
 */
using System;
using ElectrumApplication.Resources;

namespace ElectrumApplication.Models
{
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        public LocalizedEnumConverter(Type type)
            : base(type, EnumResources.ResourceManager)
        {
        }
    }
}
