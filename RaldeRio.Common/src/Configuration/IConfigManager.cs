/*
 * Contract for a store that loads or saves an IConfiguration's items.
 */
namespace RaldeRio.Common.Configuration
{
    public interface IConfigManager
    {
        void Load(IConfiguration configuration);
        void Save(IConfiguration configuration);
    }
}
