/*
 * Contract for adding, modifying, deleting and listing policies, which are passed as PolicyStruct
 * values.
 */
using LegatoVDI_Web.Model;

/// <summary>
/// IPolicyController의 요약 설명입니다.
/// </summary>
public interface IPolicyController
{
    void AddPolicy(PolicyStruct policy);
    /// <summary>
    /// The policy key is a string here, while DeletePolicy and PolicyStruct.PolicyID both use an
    /// int.
    /// </summary>
    void ModifyPolicy(string PolicyID, PolicyStruct policy);
    void DeletePolicy(int PolicyID);
    PolicyCollection GetPolicyList();
}
