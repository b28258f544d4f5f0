/*
 * Contract with a single member that returns the IP pool list as an IPPoolCollection.
 */
using LegatoVDI_Web.Model;

public interface IIPPoolController
{
    LegatoVDI_Web.Model.IPPoolCollection GetIPPoolList();
}
