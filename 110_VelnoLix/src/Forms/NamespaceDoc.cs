namespace VelnoLix.Forms {
    /// <summary>
    /// Class doc that doesn't display
    /// </summary>
    internal class NamespaceDoc {
    }
}
