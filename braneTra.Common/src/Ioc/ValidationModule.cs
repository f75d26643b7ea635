using System.Reflection;
using System.Collections.Generic;
using Autofac;
using System.Linq;
using System.Configuration;
using FluentValidation;

namespace braneTra.Common.Ioc
{
    /// <summary>
    /// This module hooks up the validator with the entities.
    /// </summary>
    public class ValidationModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            var section = (AutofacConfigurationSection)ConfigurationManager.GetSection("Validation");
            // Unlike the other modules, an empty list is allowed and no validators are registered.
            // A missing section still throws.
            if (section.Providers.Count == 0) return;

            var assemblies = new List<ModuleAssembly>();
            foreach (AutofacProviderInfo provider in section.Providers)
            {
                var assembly = assemblies.Where(w => w.Name == provider.Assembly).FirstOrDefault();
                if (assembly == null)
                {
                    assembly = new ModuleAssembly { Name = provider.Assembly };
                    assemblies.Add(assembly);
                }
                assembly.ClassNames.Add(new ClassName { FullName = provider.Key });
            }

            foreach (var assemblyInfo in assemblies)
            {
                // Load the assembly defined in the configuration
                var assembly = System.Reflection.Assembly.Load(assemblyInfo.Name);
                // GetTypes is called again for every class name, and names matching no type are
                // skipped below.
                foreach (var className in assemblyInfo.ClassNames)
                {
                    // Get the type from the configuration className
                    var type = assembly.GetTypes().Where(p => p.FullName == className.FullName).FirstOrDefault();
                    if (type != null)
                    {
                        // Get the generic class argument using the BaseType generic argument e.g. MaterialRequest.EntityValidation : BusinessLayer<MaterialRequest>
                        var cls = type.BaseType.GenericTypeArguments[0];
                        // Get the IValidator<cls> e.g. IValidator<MaterialRequest>
                        var iface = typeof(IValidator<>).MakeGenericType(cls);
                        // Register the type using the IValidator<cls> as a keyed implementation e.g. MaterialRequest : IValidator<MaterialRequest>
                        builder.RegisterType(type).Keyed<IValidator>(iface).As(iface);
                    }
                }
            }
        }
    }
}
