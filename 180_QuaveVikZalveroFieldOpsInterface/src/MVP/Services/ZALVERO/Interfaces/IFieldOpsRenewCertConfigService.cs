/*
 * Saves, loads and deletes FieldOpsRenewCertConfigModel records, loading either by message-server
 * and module IDs or from an existing model. GetCertificateInfo takes the same two IDs and returns
 * a tuple of a thumbprint string, a certificate string and two nullable DateTimeOffset bounds, so
 * either validity date may be absent.
 */
using System;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces
{
    public interface IFieldOpsRenewCertConfigService
    {
        #region Methods

        bool SaveRecord(FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel);

        FieldOpsRenewCertConfigModel LoadRecord(string messageServerID, string moduleID);


        FieldOpsRenewCertConfigModel LoadRecord(FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel);


        bool DeleteRecord(FieldOpsRenewCertConfigModel fieldOpsRenewCertConfigModel);


        (string thumbprintView, string certificateViewBlob, DateTimeOffset? validFrom, DateTimeOffset? validTo )GetCertificateInfo(string messageServerID, string moduleID);

        #endregion
    }
}
