namespace SybeTia.Core
{
    /// <summary>
    /// Name of the running project, set at start and shown with error reports.
    /// </summary>
    public static class ErrorDispatcher
    {
        public static string Project;
    }
}
