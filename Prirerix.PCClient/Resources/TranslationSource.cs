/*
 * Resolves localized strings for WPF bindings through one shared TranslationSource. Elements set
 * the attached Translation.ResourceManager property, which registers that manager under its
 * BaseName. Bindings then read Instance[key], where the key is a base name, a dot and a resource
 * name. Changing CurrentCulture raises a single PropertyChanged with an empty name, which WPF
 * treats as every property changing, so every bound lookup is read again in the new culture.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows;
using Prirerix.PCClient.Resources.Validation;

namespace Prirerix.PCClient.Resources
{
    public class TranslationSource : INotifyPropertyChanged
    {
        public string this[string key]
        {
            get
            {
                // The key is split at its last dot, so "Res.Main.Title" gives base name "Res.Main"
                // and name "Title". The base name must match a registered BaseName exactly.
                var (resourceName, name) = SplitName(key);

                string value = null;

                if (_resourceManagerDictionary.ContainsKey(resourceName))
                {
                    value = _resourceManagerDictionary[resourceName].GetString(name, currentCulture);
                }

                // The key itself is returned when no manager is registered for the base name or
                // the manager has no such string, so missing text shows as its key.
                return value ?? key;
            }
        }       
        
        public static TranslationSource Instance { get; } = new TranslationSource();
        CultureInfo currentCulture = CultureInfo.InstalledUICulture;
        public CultureInfo CurrentCulture
        {
            get { return currentCulture; }
            set
            {
                if (currentCulture != value)
                {
                    currentCulture = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly Dictionary<string, ResourceManager> _resourceManagerDictionary = new Dictionary<string, ResourceManager>();
        public void AddResourceManager(ResourceManager resourceManager)
        {
            // Managers are keyed by BaseName and the first one registered wins; a later manager
            // with the same BaseName is ignored.
            if (!_resourceManagerDictionary.ContainsKey(resourceManager.BaseName))
            {
                _resourceManagerDictionary.Add(resourceManager.BaseName, resourceManager);
            }
        }

        public static (string, string) SplitName(string name)
        {
            // A name with no dot gives -1 here, which makes Substring throw, so every key needs at
            // least one dot.
            var dotPos = name.LastIndexOf('.');
            return (name.Substring(0, dotPos), name.Substring(dotPos + 1));
        }
    }

    public class Translation : DependencyObject
    {
        public static readonly DependencyProperty ResourceManagerProperty =
            DependencyProperty.RegisterAttached("ResourceManager", typeof(ResourceManager), typeof(Translation), new PropertyMetadata(null, OnResourceManagerChanged));

        private static void OnResourceManagerChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // Only a non-null ResourceManager is registered, and clearing the property does not
            // remove a manager from the shared source.
            if (e.NewValue is ResourceManager resourceManager)
            {
                TranslationSource.Instance.AddResourceManager(resourceManager);
            }
        }

        public static ResourceManager GetResourceManager(DependencyObject dependencyObject)
        {
            return (ResourceManager)dependencyObject.GetValue(ResourceManagerProperty);
        }

        public static void SetResourceManager(DependencyObject dependencyObject, ResourceManager value)
        {
            dependencyObject.SetValue(ResourceManagerProperty, value);
        }
    }
}
