// Stand-in for BepInEx (not available from a registry): ConfigDefinition (section and key of an entry).
namespace BepInEx.Configuration
{
    public class ConfigDefinition
    {
        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public string Section { get; }

        public string Key { get; }
    }
}
