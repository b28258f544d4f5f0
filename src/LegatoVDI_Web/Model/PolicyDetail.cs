/*
 * Constants for policy settings, plus the PolicyStruct record that carries one policy's int
 * settings.
 */
namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// Leading zeros such as 000 or 003 are ordinary decimal literals in C#, since the language has
    /// no octal literals.
    /// </summary>
    public static class PolicyDetail
    {
        public const int Denied = 000;
        public const int AllowRead = 001;
        public const int AllowWrite = 002;
        /// <summary>
        /// The value 3 equals AllowRead | AllowWrite (1 | 2), so it is the bitwise union of the two
        /// single rights.
        /// </summary>
        public const int AllowReadWrite = 003;
        public const int GroupPolicy = 1024;
        public const int PersonalPolicy = 2048;
    }

    /// <summary>
    /// Values 1, 2, 4, 8 and 16 are distinct powers of two, so they can be OR'd without overlap,
    /// e.g. Wallpaper | Themes = 1 | 8 = 9.
    /// </summary>
    public static class PolicyPerformance
    {
        public const int None = 000;
        public const int Wallpaper = 001;
        public const int WindowDrag = 002;
        public const int Animation = 004;
        /// <summary>
        /// Written as 008, this is still decimal 8, and 016 below is decimal 16.
        /// </summary>
        public const int Themes = 008;
        public const int Smoothing = 016;
        /// <summary>
        /// The values 1024 and 2048 sit above every lower bit (1 through 16), so these flags never
        /// collide with them.
        /// </summary>
        public const int GroupPolicy = 1024;
        public const int PersonalPolicy = 2048;
    }

    public struct PolicyStruct
    {
        public int PolicyID;
        public string PolicyName;
        public int Clipboard;
        public int Drive;
        public int Permission;
        public int Resolution;
        public int Printer;
        public int UseUSB;
        public int RemoteFX;
        public int Sound;
        public int Performance;
        public int AutoUpdate;
    }
}
