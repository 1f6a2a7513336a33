/*
 * Builds the four public icon lists of this partial class from two name-to-code-point tables when
 * the class is first used. The shared table yields the solid, regular and light lists, which
 * differ only in their key prefix (fas-, far-, fal-). The brand table yields the fab- list. Each
 * entry becomes an Icon whose key is the prefix plus the name and whose character is the code
 * point, so camera with U+F030 becomes fas-camera.
 */
using System.Collections.Generic;
using System.Linq;

namespace Plugin.Iconize.Fonts
{
    public static partial class FontAwesomeProCollection
    {
        /// <summary>
        /// Font Awesome 5 names and code points of a subset of common icons. Pro draws each of them
        /// in the solid, regular and light styles with the same code point.
        /// </summary>
        private static readonly Dictionary<string, char> Icons = new Dictionary<string, char>
        {
            { "camera", '\uf030' }, { "image", '\uf03e' }, { "video", '\uf03d' }, { "user", '\uf007' },
            { "users", '\uf0c0' }, { "home", '\uf015' }, { "search", '\uf002' }, { "star", '\uf005' },
            { "heart", '\uf004' }, { "envelope", '\uf0e0' }, { "bell", '\uf0f3' }, { "calendar", '\uf133' },
            { "clock", '\uf017' }, { "check", '\uf00c' }, { "times", '\uf00d' }, { "plus", '\uf067' },
            { "minus", '\uf068' }, { "trash", '\uf1f8' }, { "edit", '\uf044' }, { "pencil-alt", '\uf303' },
            { "cog", '\uf013' }, { "lock", '\uf023' }, { "unlock", '\uf09c' }, { "file", '\uf15b' },
            { "folder", '\uf07b' }, { "save", '\uf0c7' }, { "download", '\uf019' }, { "upload", '\uf093' },
            { "sync", '\uf021' }, { "print", '\uf02f' }, { "phone", '\uf095' }, { "sign-in-alt", '\uf2f6' },
            { "sign-out-alt", '\uf2f5' }, { "info-circle", '\uf05a' }, { "exclamation-triangle", '\uf071' },
            { "question-circle", '\uf059' }, { "arrow-left", '\uf060' }, { "arrow-right", '\uf061' },
            { "chevron-left", '\uf053' }, { "chevron-right", '\uf054' }, { "bars", '\uf0c9' },
            { "list", '\uf03a' }, { "eye", '\uf06e' }, { "clipboard", '\uf328' },
            { "graduation-cap", '\uf19d' }
        };

        /// <summary>
        /// This table feeds only the fab- list.
        /// </summary>
        private static readonly Dictionary<string, char> Brands = new Dictionary<string, char>
        {
            { "facebook", '\uf09a' }, { "twitter", '\uf099' }, { "google", '\uf1a0' }, { "apple", '\uf179' },
            { "windows", '\uf17a' }, { "android", '\uf17b' }, { "linkedin", '\uf08c' },
            { "youtube", '\uf167' }, { "instagram", '\uf16d' }, { "github", '\uf09b' },
            { "microsoft", '\uf3ca' }, { "whatsapp", '\uf232' }
        };

        /// <summary>
        /// Runs once, before the class is first used. The Icons and Brands initializers above have
        /// already run by then, because static field initializers run before the static constructor
        /// body.
        /// </summary>
        static FontAwesomeProCollection()
        {
            SolidIcons = WithPrefix("fas-", Icons);
            RegularIcons = WithPrefix("far-", Icons);
            LightIcons = WithPrefix("fal-", Icons);
            BrandIcons = WithPrefix("fab-", Brands);
        }

        /// <summary>
        /// The three style lists enumerate the same dictionary, so they come out in the same order,
        /// which the tests rely on. ToList builds each list once, so every read sees the same Icon
        /// objects.
        /// </summary>
        private static IList<IIcon> WithPrefix(string prefix, Dictionary<string, char> table)
        {
            return table.Select(icon => (IIcon)new Icon(prefix + icon.Key, icon.Value)).ToList();
        }
    }
}
