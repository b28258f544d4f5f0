/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace LegatoVDI_Web.Common
{
    public class EnumItems
    {
        public EnumItems()
        {

        }
    }
}
