/*
 * Window that edits three per-user paths stored as string values under
 * HKCU\Software\ReleaseBuilder. The constructor builds the fixed item list and fills each Value
 * from the registry before InitializeComponent, so bindings first see the loaded values. Edits
 * stay in the RegistryItem objects until Save writes every item back, creating the subkey if
 * needed. Cancel closes without writing.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Microsoft.Win32;
using System;

namespace ReleaseBuilder
{
    /// <summary>
    /// Interaction logic for RegistrySettings.xaml
    /// </summary>
    public partial class RegistrySettings : Window, INotifyPropertyChanged
    {
        ObservableCollection<RegistryItem> m_items;
        public RegistrySettings()
        {
            m_items = new ObservableCollection<RegistryItem>();

            // The second argument is the registry value name used to read and write each item.
            // Values start empty until UpdateFromRegistry runs.
            m_items.Add(new RegistryItem("LV Repository Root", "LowVoltageReleases", string.Empty, "Path to the root folder of LV_Releases"));
            m_items.Add(new RegistryItem("MV Repository Root", "MV_VersionsRoot", string.Empty, "Path to the root folder of MV_Versions"));
            m_items.Add(new RegistryItem("Publish folder", "PublishRoot", string.Empty, "Path to an existing folder where the release should be stored"));
            UpdateFromRegistry();
            InitializeComponent();
        }

        public ObservableCollection<RegistryItem> RegistryItems{ get { return m_items; } }

        void UpdateFromRegistry()
        {
            // Opens the key read-only. If the ReleaseBuilder subkey does not exist yet, the items
            // keep their empty values.
            using var hive = Registry.CurrentUser.OpenSubKey("Software", false);
            using var hKey = hive.OpenSubKey("ReleaseBuilder", false);
            if (hKey == null)
                return;

            foreach(var item in m_items)
            {
                // A missing value comes back null from GetValue and becomes an empty string here.
                // A stored value that is not a string makes the cast throw.
                item.Value = (string) hKey.GetValue(item.GetKey()) ?? string.Empty;
            }
        }

        void SaveToRegistry()
        {
            // Software is opened writable so CreateSubKey can create or open ReleaseBuilder
            // beneath it. Every item is then written as a string value, including empty ones.
            using var hive = Registry.CurrentUser.OpenSubKey("Software", true);
            using var hKey = hive.CreateSubKey("ReleaseBuilder");
            if (hKey == null)
                return;

            foreach (var item in m_items)
            {
                hKey.SetValue(item.GetKey(), item.Value);
            }
        }

        /// <summary>
        /// Only writes the values; the window stays open after saving.
        /// </summary>
        void OnSave(object sender, RoutedEventArgs e)
        {
            SaveToRegistry();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when the value really changes, judged by the type's default
        /// equality. The handler is copied to a local first, so it cannot become null between the
        /// check and the call.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propName));
                }
            }
        }

        void OnCancel(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
