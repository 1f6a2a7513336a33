/*
 * Checks the four icon lists. Each list must be non-empty, use only its own prefix and contain no
 * duplicate key. Solid, regular and light must hold the same names and characters in the same
 * order. Two sample entries must carry their expected code points.
 */
using Plugin.Iconize;
using Plugin.Iconize.Fonts;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Connect.Tests
{
    public class FontAwesomeProCollectionTests
    {
        [Fact]
        public void EachListIsFilledWithUniqueKeysOfItsPrefix()
        {
            var lists = new Dictionary<string, IList<IIcon>>
            {
                ["fas-"] = FontAwesomeProCollection.SolidIcons,
                ["far-"] = FontAwesomeProCollection.RegularIcons,
                ["fal-"] = FontAwesomeProCollection.LightIcons,
                ["fab-"] = FontAwesomeProCollection.BrandIcons
            };
            foreach (var list in lists)
            {
                Assert.NotEmpty(list.Value);
                Assert.All(list.Value, icon => Assert.StartsWith(list.Key, icon.Key));
                // A duplicate key would make the distinct count smaller than the list count.
                Assert.Equal(list.Value.Count, list.Value.Select(icon => icon.Key).Distinct().Count());
            }
        }

        [Fact]
        public void SolidRegularAndLightDrawTheSameIcons()
        {
            // Substring(4) strips the four-character prefix, so fas-camera becomes camera, and the
            // three styles are compared by name and character. Assert.Equal also compares their
            // order.
            var solid = FontAwesomeProCollection.SolidIcons.Select(icon => (icon.Key.Substring(4), icon.Character));
            Assert.Equal(solid, FontAwesomeProCollection.RegularIcons.Select(icon => (icon.Key.Substring(4), icon.Character)));
            Assert.Equal(solid, FontAwesomeProCollection.LightIcons.Select(icon => (icon.Key.Substring(4), icon.Character)));
        }

        [Fact]
        public void IconsCarryTheirFontAwesomeCodePoints()
        {
            Assert.Equal('\uf030', FontAwesomeProCollection.SolidIcons.Single(icon => icon.Key == "fas-camera").Character);
            Assert.Equal('\uf09b', FontAwesomeProCollection.BrandIcons.Single(icon => icon.Key == "fab-github").Character);
        }
    }
}
