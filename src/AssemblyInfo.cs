using System;
using System.Reflection;

internal static class AssemblyInfo
{
    /// <summary>
    /// Product, version, copyright and company as the assembly's own attributes give them; an
    /// attribute the assembly lacks reads as an empty string.
    /// </summary>
    internal static class AppIdentity
    {
        private static Assembly GetAssembly()
        {
            return typeof(AppIdentity).Assembly;
        }

        private static T GetAttribute<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(GetAssembly(), typeof(T));
        }

        public static string GetProduct()
        {
            AssemblyProductAttribute attribute = GetAttribute<AssemblyProductAttribute>();
            return attribute == null ? string.Empty : attribute.Product;
        }

        public static string GetVersion()
        {
            return GetAssembly().GetName().Version.ToString();
        }

        public static string GetCopyright()
        {
            AssemblyCopyrightAttribute attribute = GetAttribute<AssemblyCopyrightAttribute>();
            return attribute == null ? string.Empty : attribute.Copyright;
        }

        public static string GetCompany()
        {
            AssemblyCompanyAttribute attribute = GetAttribute<AssemblyCompanyAttribute>();
            return attribute == null ? string.Empty : attribute.Company;
        }

        /// <summary>
        /// The path of the program's executable; its folder holds the query and image folders.
        /// </summary>
        public static string GetExecutablePath()
        {
            return GetAssembly().Location;
        }
    }
}
