/*
 * Loads the repository types listed in the Repository configuration section into the Autofac
 * container, in the same way as the business-layer module. Configured keys are bucketed by
 * assembly name and each assembly is loaded by name. The types whose full names appear among its
 * keys are registered against all their implemented interfaces, with one instance per lifetime
 * scope.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Autofac;
using System.Linq;
using System.Configuration;
using System.Web;
using FluentValidation;

namespace braneTra.Common.Ioc
{
    /// <summary>
    /// This module hooks up the repository with the DbContexts.
    /// </summary>
    public class RepositoryModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            var section = (AutofacConfigurationSection)ConfigurationManager.GetSection("Repository");
            if (section.Providers.Count == 0) throw new System.Exception("There are no providers installed.");

            var assemblies = new List<ModuleAssembly>();
            foreach (AutofacProviderInfo provider in section.Providers)
            {
                // Looks up an existing bucket so that keys sharing an assembly are merged and that
                // assembly is scanned once.
                var assembly = assemblies.Where(w => w.Name == provider.Assembly).FirstOrDefault();
                if (assembly == null) {
                    assembly = new ModuleAssembly { Name = provider.Assembly };
                    assemblies.Add(assembly);
                }
                assembly.ClassNames.Add(new ClassName { FullName = provider.Key });
            }

            foreach (var assembly in assemblies)
            {
                builder.RegisterAssemblyTypes(System.Reflection.Assembly.Load(assembly.Name))
                    .Where(t => assembly.ClassNames.Any(a => a.FullName == t.FullName))
                    .AsImplementedInterfaces()
                    .InstancePerLifetimeScope();
            }
        }
    }
}
