namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Interfaces
{
	/// <summary>
	/// MainWindow imports this namespace of 087 but uses no type of it; it holds no public type in
	/// this build.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
