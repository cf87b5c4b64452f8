/*
 * Internal callback contract for termination requests, configuration maps, run-loop restarts with
 * an optional millisecond delay and case searches, with a settable customer agency and interface
 * ID.
 */
using Melvato.Connector.DTO.Models;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using Melvato.Connector.DTO.InterfaceConfiguration;

namespace Melvato.Connector
{
    internal interface IInterfaceInternalDelegate
    {
        Task OnTerminationRequested(string message);
        Task OnInterfaceConfiguration(IReadOnlyDictionary<CustomerInterfaceConfigurationKeyV1, string> configurations);
        Task OnRestartRunLoopRequested(string message, int? restartDelayInMilliseconds = default);
        Task<IEnumerable<CaseV1>> RequestCaseSearchAsync(CaseSearchFilterV1 filterV1);
        CustomerAgencyV1 CustomerAgency { get; set; }
        Guid CustomerInterfaceId { get; set; }
    }
}
