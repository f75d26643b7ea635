/*
 * Describes the configuration section that the Autofac modules read: a section whose Providers
 * collection holds elements with required key and assembly attributes. ModuleAssembly and
 * ClassName are plain holders that the modules fill when they group those elements by assembly.
 */
using System.Collections.Generic;
using System.Configuration;

namespace braneTra.Common.Ioc
{
    public class ClassName
    {
        public string FullName { get; set; }
    }

    public class AutofacConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("Providers")]
        public AutofacProviderInfoCollection Providers
        {
            get
            {
                return (AutofacProviderInfoCollection)this["Providers"];
            }
        }
    }

    [ConfigurationCollection(typeof(AutofacProviderInfo))]
    public class AutofacProviderInfoCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new AutofacProviderInfo();
        }

        /// <summary>
        /// The key attribute is the element key, so two providers with the same key in one section
        /// are rejected when the configuration loads.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AutofacProviderInfo)element).Key;
        }

        public AutofacProviderInfo this[int idx]
        {
            get { return (AutofacProviderInfo)BaseGet(idx); }
        }
    }

    public class AutofacProviderInfo : ConfigurationElement
    {
        /// <summary>
        /// Marked required, so leaving out key or assembly fails when the section is read, even
        /// though a default is given.
        /// </summary>
        [ConfigurationProperty("key", DefaultValue = "", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
            set { this["key"] = value; }
        }

        [ConfigurationProperty("assembly", DefaultValue = "", IsRequired = true)]
        public string Assembly
        {
            get { return (string)this["assembly"]; }
            set { this["assembly"] = value; }
        }
    }

    public class ModuleAssembly
    {
        public ModuleAssembly() { ClassNames = new List<ClassName>(); }
        public string Name { get; set; }
        public List<ClassName> ClassNames { get; set; }
    }
}
