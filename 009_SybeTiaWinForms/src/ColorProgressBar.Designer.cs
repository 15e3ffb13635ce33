namespace SybeTia.WinForms
{
    partial class ColorProgressBar
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorProgressBar
            // 
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(192, 192, 0);
            this.Name = "ColorProgressBar";
            this.Size = new System.Drawing.Size(505, 119);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
