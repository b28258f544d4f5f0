/// <summary>
/// Contract with a single member that returns requested VMs as a RequiredVMCollection.
/// </summary>
public interface IVMReqController
{
    RequiredVMCollection GetReqVMList();
}
