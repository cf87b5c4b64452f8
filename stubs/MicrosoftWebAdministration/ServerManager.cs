// Stand-in for IIS's Microsoft.Web.Administration (not served by NuGet; IIS is not on Linux), with only the
// members 152 CLQCustomAction's Uninstall calls. Like the real ServerManager it reads the sites, applications
// and virtual directories of IIS's applicationHost.config (IIS_APPHOST_CONFIG, else
// %windir%\System32\inetsrv\config\applicationHost.config) and CommitChanges writes removals back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public class ServerManager
    {
        private readonly string configPath;
        private readonly XDocument document;

        public ServerManager()
        {
            configPath = Environment.GetEnvironmentVariable("IIS_APPHOST_CONFIG")
                ?? Path.Combine(Environment.GetEnvironmentVariable("windir") ?? "", @"System32\inetsrv\config\applicationHost.config");
            document = XDocument.Load(configPath);
        }

        public SiteCollection Sites
        {
            get { return new SiteCollection(document.Descendants("sites").Elements("site")); }
        }

        public void CommitChanges()
        {
            document.Save(configPath);
        }
    }

    public class SiteCollection
    {
        private readonly IEnumerable<XElement> sites;

        internal SiteCollection(IEnumerable<XElement> sites) { this.sites = sites; }

        public Site this[string name]
        {
            get
            {
                XElement site = sites.FirstOrDefault(s => (string)s.Attribute("name") == name);
                return site == null ? null : new Site(site);
            }
        }
    }

    public class Site
    {
        internal Site(XElement element) { Applications = new ApplicationCollection(element); }

        public ApplicationCollection Applications { get; private set; }
    }

    public class ApplicationCollection
    {
        private readonly XElement site;

        internal ApplicationCollection(XElement site) { this.site = site; }

        public int Count { get { return site.Elements("application").Count(); } }

        public Application this[int index] { get { return new Application(site.Elements("application").ElementAt(index)); } }

        public void Remove(Application application)
        {
            application.Element.Remove();
        }
    }

    public class Application
    {
        internal XElement Element { get; private set; }

        internal Application(XElement element) { Element = element; }

        public string Path { get { return (string)Element.Attribute("path"); } }

        public VirtualDirectoryCollection VirtualDirectories { get { return new VirtualDirectoryCollection(Element); } }
    }

    public class VirtualDirectoryCollection
    {
        private readonly XElement application;

        internal VirtualDirectoryCollection(XElement application) { this.application = application; }

        public VirtualDirectory this[string path]
        {
            get
            {
                XElement directory = application.Elements("virtualDirectory").FirstOrDefault(d => (string)d.Attribute("path") == path);
                return directory == null ? null : new VirtualDirectory { PhysicalPath = (string)directory.Attribute("physicalPath") };
            }
        }
    }

    public class VirtualDirectory
    {
        public string PhysicalPath { get; set; }
    }
}
