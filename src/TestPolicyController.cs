/*
 * Implements IPolicyController with fixed sample data: GetPolicyList returns six hard-coded
 * policies without calling any service.
 */
using LegatoVDI_Web.Model;
using LegatoVDI_Web.Controller.WS_Controller;

public class TestPolicyController : IPolicyController
{
    ADPolicyController controller = new ADPolicyController();
    PolicyCollection pCollection = new PolicyCollection();

    public TestPolicyController()
    {
    }
    public void AddPolicy(LegatoVDI_Web.Model.PolicyStruct policy)
    {
        
    }
    public void ModifyPolicy(string policyID, LegatoVDI_Web.Model.PolicyStruct policy)
    {

    }

    public void DeletePolicy(int PolicyID)
    {

    }

    /// <summary>
    /// Starts a new collection on every call and returns it with six fixed policies.
    /// </summary>
    public PolicyCollection GetPolicyList()
    {
        // Because each call builds a fresh collection, a list returned earlier keeps its six items
        // and is never appended to by later calls.
        pCollection = new PolicyCollection();
        // Leading zeros do not make C# literals octal, so 0007 below is plain 7 and 0001 is 1.
        PolicyItem MyItem = new PolicyItem(0001, "정책1", 0001, 0001, 0001, 0001, 0001, 0001, 0001);
        pCollection.Add(MyItem);
        MyItem = new PolicyItem(0002, "Test", 3, 0001, 0002, 0007, 0001, 0002, 0001);
        pCollection.Add(MyItem);
        MyItem = new PolicyItem(0003, "Test1", 3, 0002, 0002, 0005, 0001, 0002, 0001);
        pCollection.Add(MyItem);
        MyItem = new PolicyItem(0004, "Test2", 0000, 0001, 0002, 0004, 0001, 0002, 0001);
        pCollection.Add(MyItem);
        MyItem = new PolicyItem(0005, "Test3", 0002, 0002, 0002, 0003, 0001, 0000, 0001);
        pCollection.Add(MyItem);
        MyItem = new PolicyItem(0006, "Test4", 0001, 0000, 0001, 0000, 0001, 0001, 0001);
        pCollection.Add(MyItem);
        return pCollection;  
    }
}
