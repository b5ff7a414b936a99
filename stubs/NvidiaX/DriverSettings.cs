// Stand-in for the driver's settings database that NVAPI opens (driver profiles, their applications
// and their settings): a machine without an NVIDIA GPU has no driver, so the profiles and their
// DWORD settings are kept in a JSON file. A new file holds one base profile and no settings.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace NvidiaX.NVIDIA.Native.NVAPI
{
    public sealed class DrsSetting
    {
        public uint Id { get; set; }

        public string Name { get; set; }

        public uint Value { get; set; }

        public uint DefaultValue { get; set; }

        /// <summary>
        /// The values the setting offers, each with its label.
        /// </summary>
        public Dictionary<uint, string> Values { get; set; } = new Dictionary<uint, string>();
    }

    public sealed class DrsProfile
    {
        public string Name { get; set; }

        public bool IsPredefined { get; set; }

        public List<string> Applications { get; set; } = new List<string>();

        public List<DrsSetting> Settings { get; set; } = new List<DrsSetting>();
    }

    public sealed class DrsDatabase
    {
        private string path;

        public List<DrsProfile> Profiles { get; set; } = new List<DrsProfile>();

        public static DrsDatabase Load(string path)
        {
            DrsDatabase database = File.Exists(path)
                ? JsonSerializer.Deserialize<DrsDatabase>(File.ReadAllText(path))
                : new DrsDatabase { Profiles = { new DrsProfile { Name = "Base Profile", IsPredefined = true } } };
            database.path = path;
            return database;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true }));
        }

        public DrsProfile FindProfile(string name) => Profiles.FirstOrDefault(p => p.Name == name);

        public DrsProfile CreateProfile(string name)
        {
            DrsProfile profile = new DrsProfile { Name = name };
            Profiles.Add(profile);
            return profile;
        }

        /// <summary>
        /// Sets a profile's setting; a setting the profile lacks is added, with the name, labels and
        /// default that another profile gives it, else with the name given and a default of 0.
        /// </summary>
        public void SetValue(DrsProfile profile, uint id, uint value, string name)
        {
            DrsSetting setting = profile.Settings.FirstOrDefault(s => s.Id == id);
            if (setting == null)
            {
                DrsSetting known = Profiles.SelectMany(p => p.Settings).FirstOrDefault(s => s.Id == id);
                setting = new DrsSetting { Id = id, Name = known?.Name ?? name, DefaultValue = known?.DefaultValue ?? 0, Values = new Dictionary<uint, string>(known?.Values ?? new Dictionary<uint, string>()) };
                profile.Settings.Add(setting);
            }
            setting.Value = value;
        }

        /// <summary>
        /// Puts every setting of the profile back to its default.
        /// </summary>
        public void RestoreDefaults(DrsProfile profile) => profile.Settings.ForEach(s => s.Value = s.DefaultValue);
    }
}
