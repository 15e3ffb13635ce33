using System;

namespace SybeTia.WinForms
{
    /// <summary>
    /// Flags of the winmm PlaySound call.
    /// </summary>
    [Flags]
    public enum SoundFlags
    {
        SND_ASYNC = 0x0001,
        SND_FILENAME = 0x00020000
    }
}
