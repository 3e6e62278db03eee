using System.Configuration;

namespace HomeTrading.Infrastructure.Interface.Configuration
{
    /// <summary>
    /// The virtualScreens section: the client's screens and whether each is locked, kept as the
    /// strings "True" and "False".
    /// </summary>
    public class VirtualScreenConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("screens")]
        public VirtualScreenElementCollection Screens
        {
            get { return (VirtualScreenElementCollection)this["screens"]; }
        }

        [ConfigurationProperty("restoreDefault", DefaultValue = "False")]
        public string RestoreDefault
        {
            get { return (string)this["restoreDefault"]; }
            set { this["restoreDefault"] = value; }
        }

        /// <summary>
        /// The section is written whole on every save, so that a save in Modified mode keeps the
        /// screens that were not changed; Mono would otherwise leave them out of the file.
        /// </summary>
        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            return base.SerializeSection(parentElement, name, ConfigurationSaveMode.Full);
        }
    }

    public class VirtualScreenElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// The screen of that name; null when there is none.
        /// </summary>
        public new VirtualScreenElement this[string name]
        {
            get { return (VirtualScreenElement)BaseGet(name); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new VirtualScreenElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((VirtualScreenElement)element).Name;
        }
    }

    public class VirtualScreenElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("description")]
        public string Description
        {
            get { return (string)this["description"]; }
            set { this["description"] = value; }
        }

        [ConfigurationProperty("isLock", DefaultValue = "False")]
        public string IsLock
        {
            get { return (string)this["isLock"]; }
            set { this["isLock"] = value; }
        }
    }
}
