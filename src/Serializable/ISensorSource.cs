/*
 * A sensor as saved: name, user nickname, value, identifier and hidden flag.
 */
namespace FanControl.Serializable
{
    public interface ISensorSource
    {
        string Name { get; }

        string NickName { get; }

        float Value { get; }

        string Identifier { get; }

        bool IsHidden { get; }
    }
}
