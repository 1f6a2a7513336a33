/*
 * Holds four static icon lists, grouped by font style: solid, regular, light and brand.
 */
using System.Collections.Generic;

namespace Plugin.Iconize.Fonts
{
    public static partial class FontAwesomeProCollection
    {
        /// <summary>
        /// Get-only, so only this class's static initializers or constructor can assign these
        /// lists.
        /// </summary>
        public static IList<IIcon> SolidIcons { get; }
        public static IList<IIcon> RegularIcons { get; }
        public static IList<IIcon> LightIcons { get; }
        public static IList<IIcon> BrandIcons { get; }
    }
}
