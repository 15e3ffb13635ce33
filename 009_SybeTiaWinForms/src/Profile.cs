namespace SybeTia.WinForms
{
    /// <summary>
    /// A login profile offered in the login dialog.
    /// </summary>
    public class Profile
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
