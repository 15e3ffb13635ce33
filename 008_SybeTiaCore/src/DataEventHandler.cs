namespace SybeTia.Core
{
    /// <summary>
    /// Represents the method that will - 
    /// loading data in EventArgs handler - 
    /// to implement DataLoading event
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event data</param>
    public delegate void DataEventHandler(object sender, DataEventArgs e);
}
