using QuaveVik.Zalvero.ProxyEndPointReader.PropertyProvider;
using QuaveVik.Zalvero.ProxyEndPointReader.Proxy;

namespace QuaveVik.Zalvero.ProxyEndPointReader {
	/// <summary>
	/// Describes a routine which processes a proxy status report
	/// </summary>
	public delegate void ProxyStatusEventHandler( ProxyStatusEventArgs e );
}
