/*
 * Contract for a named set of key/value settings that a manager loads and saves.
 */
using System.Collections.Generic;

namespace RaldeRio.Common.Configuration
{
    public interface IConfiguration
    {
        Dictionary<string, object> ConfigItems { get;}
        IConfigManager ConfigurationManager { get;}
        string DisplayName { get; }
        string Name { get; }
        void Save();
        void Load();
    }
}
