/*
 * Contract with a single member that returns the service plan list as a ServicePlanCollection.
 */
using LegatoVDI_Web.Model;

public interface IServicePlanController
{
    LegatoVDI_Web.Model.ServicePlanCollection GetServicePlanList();
}
