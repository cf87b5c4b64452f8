namespace VelnoLix.Events {
    /// <summary>
    /// Class doc that doesn't display
    /// </summary>
	class NamespaceDoc {
    }
}
