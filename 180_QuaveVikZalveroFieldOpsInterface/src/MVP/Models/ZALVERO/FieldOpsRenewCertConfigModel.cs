/*
 * Holds the certificate-renewal settings for one message server and module as three properties,
 * each raising PropertyChanged with its own name after the new value is stored.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO
{
    public class FieldOpsRenewCertConfigModel : IFieldOpsRenewCertConfigModel
    {
        private string messageServerID;
        private string moduleID;
        /// <summary>
        /// Holds the default value of FieldOpsRenewCertConfigString until it is assigned.
        /// </summary>
        private FieldOpsRenewCertConfigString fieldOpsRenewCertConfig;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)

                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public string MessageServerID
        {
            get
            {
                return this.messageServerID;
            }

            set
            {
                // The value goes into the field before the event, so a handler reading
                // MessageServerID gets the new string. Null and empty strings are accepted
                // unchanged.
                this.messageServerID = value;
                this.OnPropertyChanged("MessageServerID");
            }
        }
        public string ModuleID
        {
            get
            {
                return this.moduleID;
            }

            set
            {
                // The literal must stay equal to the property name, since it is the only link a
                // listener has to ModuleID.
                this.moduleID = value;
                this.OnPropertyChanged("ModuleID");
            }
        }
        public FieldOpsRenewCertConfigString FieldOpsRenewCertConfig
        {
            get
            {
                return this.fieldOpsRenewCertConfig;
            }

            set
            {
                this.fieldOpsRenewCertConfig = value;
                this.OnPropertyChanged("FieldOpsRenewCertConfig");
            }
        }
    }
}
