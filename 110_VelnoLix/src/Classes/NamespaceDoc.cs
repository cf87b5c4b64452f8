namespace VelnoLix.Classes {
    /// <summary>
    /// Class doc that doesn't display
    /// </summary>
	class NamespaceDoc {
    }
}
