/*
 * Reads a client endpoint from a separate WCF configuration file. It opens the file as an exe
 * configuration, finds the named client endpoint, and looks up the net.tcp binding configuration
 * that endpoint names. It then applies those settings to a new NetTcpBinding and pairs it with the
 * endpoint's address. Returns null when no endpoint has that name or its binding configuration is
 * not a netTcpBinding entry.
 */
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;

namespace QuaveVik.Zalvero.Mail.MailBLClient.WcfClient
{
    public class WcfClientConfigurationLoader
    {
        public EndPoint GetEndPoint(string wcfConfigurationFilePath, string endPointName)
        {
            ExeConfigurationFileMap exeConfigurationFileMap = new ExeConfigurationFileMap() { ExeConfigFilename = wcfConfigurationFilePath };

            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(exeConfigurationFileMap, ConfigurationUserLevel.None);

            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(config);

            EndPoint endPoint = null;

            foreach (ChannelEndpointElement element in serviceModel.Client.Endpoints)
            {
                // Only the first endpoint with this name is considered; the outer break ends the
                // search even when its binding was not found.
                if (element.Name == endPointName)
                {
                    foreach (NetTcpBindingElement bindingElement in serviceModel.Bindings.NetTcpBinding.Bindings)
                    {
                        if (bindingElement.Name == element.BindingConfiguration)
                        {
                            endPoint = new EndPoint();

                            endPoint.Binding = new NetTcpBinding();
                            // ApplyConfiguration copies the configured settings, such as timeouts
                            // and security, onto the new binding.
                            bindingElement.ApplyConfiguration(endPoint.Binding);

                            endPoint.Address = new EndpointAddress(element.Address);
                            break;
                        }
                    }
                    break;
                }
            }
            return endPoint;
        }

        public class EndPoint
        {
            private Binding _binding;
            private EndpointAddress _address;

            public Binding Binding
            {
                get { return _binding; }
                set { _binding = value; }
            }

            public EndpointAddress Address
            {
                get { return _address; }
                set { _address = value; }
            }
        }
    }
}
