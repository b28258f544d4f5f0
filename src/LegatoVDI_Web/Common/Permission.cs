/*
 * Permission levels None = 0, User = 1 and Admin = 2, each with a Description attribute that
 * repeats its name.
 */
using System.Web;
using System.ComponentModel;

namespace LegatoVDI_Web.Common
{
    public enum Permission
    {
        [Description("None")]
        None = 000,
        [Description("User")]
        User = 001,
        [Description("Admin")]
        Admin = 002
    }
}
