namespace Cobra.Util
{
    using System;
    using System.Reflection;

    /// <summary>Program information from the entry assembly's attributes (for About screens and title bars).</summary>
    public class AboutInfo
    {
        private readonly Assembly mAssembly;

        public AboutInfo()
        {
            // GetEntryAssembly returns null when no managed entry point started the process; the
            // assembly calling this constructor is then used instead.
            mAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
        }

        public string Title
        {
            get
            {
                AssemblyTitleAttribute attribute = Attribute<AssemblyTitleAttribute>();
                // An empty title also falls back to the simple name.
                return attribute != null && attribute.Title.Length > 0 ? attribute.Title : mAssembly.GetName().Name;
            }
        }

        public string Product
        {
            get
            {
                AssemblyProductAttribute attribute = Attribute<AssemblyProductAttribute>();
                return attribute == null ? string.Empty : attribute.Product;
            }
        }

        public string Copyright
        {
            get
            {
                AssemblyCopyrightAttribute attribute = Attribute<AssemblyCopyrightAttribute>();
                return attribute == null ? string.Empty : attribute.Copyright;
            }
        }

        /// <summary>Full version, e.g. "1.0.0.0".</summary>
        public string Version
        {
            get { return mAssembly.GetName().Version.ToString(); }
        }

        /// <summary>Major.Minor.Build, e.g. "1.0.0".</summary>
        public string ShortVersion
        {
            get { return mAssembly.GetName().Version.ToString(3); }
        }

        private T Attribute<T>() where T : Attribute
        {
            object[] attributes = mAssembly.GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? null : (T)attributes[0];
        }
    }
}
