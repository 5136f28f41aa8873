/*
 * Fluent builder that registers concrete TAbstract types with parameterless constructors, then
 * builds the map.
 */
namespace FanControl.Serializable
{
    public interface IDeserializationMapBuilder<TAbstract>
    {
        IDeserializationMapBuilder<TAbstract> AddType<TReal>() where TReal : TAbstract, new();

        DeserializationMap<TAbstract> Build();
    }
}
