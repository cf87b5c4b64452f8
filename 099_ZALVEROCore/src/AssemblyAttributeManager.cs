using System;
using System.Reflection;

namespace ZALVERO.Core
{
    public class AssemblyAttributeManager : IApplicationSM
    {
        #region IApplicationSM Members
        private Assembly m_AssemblyInfo;

        public AssemblyAttributeManager()
        {
            // GetExecutingAssembly returns the assembly this code is compiled into, so a host
            // application that references it gets this library's attributes, not its own.
            m_AssemblyInfo = System.Reflection.Assembly.GetExecutingAssembly();
        }

        public string Company
        {
            get
            {
                // Taking element [0] assumes the attribute is declared; if it is absent, the empty
                // array makes this getter, and every getter built the same way, throw
                // IndexOutOfRangeException.
                AssemblyCompanyAttribute aa = (AssemblyCompanyAttribute)m_AssemblyInfo.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false)[0];
                return aa.Company.ToString();
            }
        }

        public string Copyright
        {
            get
            {
                AssemblyCopyrightAttribute oa = (AssemblyCopyrightAttribute)m_AssemblyInfo.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0];
                return new string(oa.Copyright.ToCharArray());
            }
        }

        public string Description
        {
            get
            {
                AssemblyDescriptionAttribute da = (AssemblyDescriptionAttribute)m_AssemblyInfo.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0];
                return da.Description.ToString();
            }
        }

        public string Product
        {
            get
            {
                AssemblyProductAttribute pa = (AssemblyProductAttribute)m_AssemblyInfo.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0];
                return pa.Product.ToString();
            }
        }

        public string Title
        {
            get
            {
                AssemblyTitleAttribute ta = (AssemblyTitleAttribute)m_AssemblyInfo.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0];
                return ta.Title.ToString();
            }
        }

        public string Trademark
        {
            get
            {
                AssemblyTrademarkAttribute ta = (AssemblyTrademarkAttribute)m_AssemblyInfo.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false)[0];
                return ta.Trademark.ToString();
            }
        }

        public string AssemblyVersion
        {
            get { return m_AssemblyInfo.GetName().Version.ToString(); }
        }

        public string FileVersion
        {
            // Reads the file version resource of the file on disk at Location, which can differ
            // from the AssemblyVersion returned above.
            get { return System.Diagnostics.FileVersionInfo.GetVersionInfo(m_AssemblyInfo.Location).FileVersion; }
        }

        #endregion
    }
}
