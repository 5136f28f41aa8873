/*
 * A named reading from a source named by Origin; Value may be null.
 */
namespace FanControl.Models
{
    public interface ISensor
    {
        string Identifier { get; }

        float? Value { get; }

        string Name { get; }

        string Origin { get; }
    }
}
