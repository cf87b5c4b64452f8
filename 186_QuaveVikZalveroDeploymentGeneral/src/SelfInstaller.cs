using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    class SelfInstaller
    {
        public Boolean ServiceInstalled(ServiceBase service)
        {
            try
            {
                ServiceController serviceController = new ServiceController(service.ServiceName);
                ServiceControllerStatus status = serviceController.Status;
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void InstallService(ServiceBase service)
        {
            AssemblyInstaller installer = new AssemblyInstaller(Assembly.GetExecutingAssembly(), null);
            IDictionary savedState = new SortedList();

            installer.Install(savedState);
            installer.Commit(savedState);

            ServiceController serviceController = new ServiceController(service.ServiceName);

            serviceController.Start();
        }

        public void UninstallService(ServiceBase service)
        {
            AssemblyInstaller installer = new AssemblyInstaller(Assembly.GetExecutingAssembly(), null);
            IDictionary savedState = new SortedList();

            installer.Uninstall(savedState);
        }
    }
}
