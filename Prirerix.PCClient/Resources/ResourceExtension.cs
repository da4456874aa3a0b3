/*
 * Turns a string key into a one-way binding on TranslationSource.Instance, indexed by
 * "[BaseName.StringName]". The base name comes from a ResourceManager attached through
 * Translation.ResourceManagerProperty, searched on the target object, then the root object, then
 * the target's templated parent. Any manager found is registered with TranslationSource first. If
 * none is found, the path starts with a bare dot, and StringName also serves as the binding's
 * fallback text.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xaml;

namespace Prirerix.PCClient.Resources
{
    public class ResourceExtension : MarkupExtension
    {
        public string StringName { get; }

        public ResourceExtension(string stringName)
        {
            StringName = stringName;
        }

        private ResourceManager? GetResourceManager(Object? control)
        {
            if (control is DependencyObject dependencyObject)
            {
                // ReadLocalValue sees only a value set directly on this object, not inherited or
                // styled values, so the manager must be attached on the element itself.
                object resourceManagerValue = dependencyObject.ReadLocalValue(Translation.ResourceManagerProperty);

                if (resourceManagerValue != DependencyProperty.UnsetValue)
                {
                    ResourceManager? resourceManager = resourceManagerValue as ResourceManager;
                    if (resourceManager != null)
                    {
                        // The manager is registered with the shared source each time it is found,
                        // before its base name goes into the path.
                        TranslationSource.Instance.AddResourceManager(resourceManager);
                        return resourceManager;
                    }
                }
            }

            return null;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            object? targetObject = (serviceProvider as IProvideValueTarget)?.TargetObject;

            // For "SharedDp" there is no resource manager. Just return it DependencyProperty
            if (targetObject?.GetType().Name == "SharedDp")
            {
                // The target is returned unchanged instead of a binding.
                return targetObject;
            }

            string baseResourceManager = GetResourceManager(targetObject)?.BaseName ?? string.Empty;
            if (string.IsNullOrEmpty(baseResourceManager))
            {
                // At designtime serviceProvider.TargetObject is not the control but instead a SharedDp
                // We need to look it up from the IRootObjectProvider.
                Object? rootObject = (serviceProvider as IRootObjectProvider)?.RootObject;
                baseResourceManager = GetResourceManager(rootObject)?.BaseName ?? string.Empty;
            }
            if (string.IsNullOrEmpty(baseResourceManager) && targetObject is FrameworkElement fe)
            {
                baseResourceManager = GetResourceManager(fe.TemplatedParent)?.BaseName ?? string.Empty;
            }

            Binding binding = new Binding()
            {
                Mode = BindingMode.OneWay,
                Path = new PropertyPath($"[{baseResourceManager}.{StringName}]"),
                FallbackValue = StringName,
                Source = TranslationSource.Instance,
            };
            // Hands the binding the same service provider so it can resolve against the real
            // target property.
            return binding.ProvideValue(serviceProvider);
        }
    }
}
