namespace SybeTia.Core
{
    /// <summary>
    /// Represents the method that will - 
    /// handle failure EventArgs from handler - 
    /// to implement DataLoading_Failure event
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event data</param>
    public delegate void FailureEventHandler(object sender, FailureEventArgs e);
}
