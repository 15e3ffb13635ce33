namespace SybeTia.Core.Security
{
    /// <summary>
    /// Callers import this namespace but use none of its types yet; this type only makes it exist.
    /// </summary>
    internal static class NamespaceAnchor
    {
    }
}
