// Stand-in for the phone's platform part: the services the phone's platform project registers
// with DependencyService (device and app information, system resources, and the store that keeps
// Application.Properties between runs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using VelvaTro.Core.Platforms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace VelvaTro.Device
{
    public sealed class DeviceInfoService : IDeviceInfo
    {
        public double TabbedMenuHeight => 56;
    }

    public sealed class ApplicationInfoService : IApplicationInfo
    {
        public string VersionString => typeof(App).Assembly.GetName().Version.ToString();
    }

    public sealed class SystemResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// The dictionary is always empty, unlike Android, which fills in the system text styles.
        /// </summary>
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    /// <summary>
    /// Keeps Application.Properties as properties.json in the device's data folder, each value
    /// with its type so it comes back as what was stored.
    /// </summary>
    public sealed class PropertiesStore : IDeserializer
    {
        private readonly string _file;

        public PropertiesStore(string folder)
        {
            Directory.CreateDirectory(folder);
            _file = Path.Combine(folder, "properties.json");
        }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> properties = new Dictionary<string, object>();
            if (File.Exists(_file))
            {
                var stored = JsonSerializer.Deserialize<Dictionary<string, StoredValue>>(File.ReadAllText(_file));
                foreach (var pair in stored)
                {
                    var type = pair.Value.Type == null ? null : Type.GetType(pair.Value.Type);
                    properties[pair.Key] = type == null ? null : pair.Value.Value?.Deserialize(type);
                }
            }

            return Task.FromResult(properties);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            var stored = new Dictionary<string, StoredValue>();
            foreach (var pair in properties)
            {
                var type = pair.Value?.GetType();
                stored[pair.Key] = new StoredValue
                {
                    Type = type == null ? null : type.FullName + ", " + type.Assembly.GetName().Name,
                    Value = type == null ? null : JsonSerializer.SerializeToElement(pair.Value, type),
                };
            }

            File.WriteAllText(_file, JsonSerializer.Serialize(stored, new JsonSerializerOptions { WriteIndented = true }));
            return Task.CompletedTask;
        }

        private sealed class StoredValue
        {
            public string Type { get; set; }

            public JsonElement? Value { get; set; }
        }
    }
}
