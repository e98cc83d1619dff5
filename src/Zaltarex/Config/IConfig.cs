/*
 * Three generic Configure contracts keyed by one, two or three keys; each also receives the
 * CSVConfig to read from.
 */
namespace Zaltarex.Config
{
    public interface IConfig<PKey>
    {
        void Configure(PKey key, CSVConfig config);
    }

    public interface IConfig<PKey, SKey>
    {
        void Configure(PKey primaryKey, SKey secondaryKey, CSVConfig config);
    }

    public interface IConfig<PKey, SKey, TKey>
    {
        void Configure(PKey primaryKey, SKey secondaryKey, TKey ternaryKey, CSVConfig config);
    }
}
