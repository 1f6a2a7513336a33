// Stand-in for the Xam.Plugin.Iconize package, which no registry here serves: the icon type that the
// font collections fill, with its key and the character it draws.
namespace Plugin.Iconize
{
    public interface IIcon
    {
        string Key { get; }
        char Character { get; }
    }

    public class Icon : IIcon
    {
        public Icon(string key, char character)
        {
            Key = key;
            Character = character;
        }

        public string Key { get; }
        public char Character { get; }
    }
}
