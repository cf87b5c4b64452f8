/*
 * Event arguments in which handlers collect code and description pairs through AddCode; duplicates
 * are kept, and code inside the library reads the pairs back in insertion order through Codes.
 */
using System.Collections.Generic;

namespace BELVANIX.CADfusion.API
{
  public class RequestCodesEventArgs : MessageEventArgs
  {
    private readonly List<System.Tuple<string, string>> m_codesAndDescriptions = new List<System.Tuple<string, string>>( );

    public RequestCodesEventArgs( string rawMessage ) : base( rawMessage )
    {
    }
    public void AddCode( string code, string description )
    {
      m_codesAndDescriptions.Add( new System.Tuple<string, string>( code, description ) );
    }
    internal IEnumerable<System.Tuple<string, string>> Codes
    {
      get { return m_codesAndDescriptions; }
    }
  }
}
