// Stand-in for the maker's framework (namespace syntax.DbFx): the data source registry contract. The
// library's callers hand in an implementation.
namespace syntax.DbFx
{
    public interface IDataSourceRegistry<T>
    {
        string DefaultDbSchema { get; }

        string DefaultDataSourceKey { get; }

        string GetDbSchemaOrDefault(string key);
    }
}
