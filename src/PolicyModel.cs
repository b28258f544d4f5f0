using System.Web;
using LegatoVDI_Web.Model;

/// <summary>
/// PolicyModel의 요약 설명
/// </summary>
public static class PolicyModel
{
    /// <summary>
    /// Shared cached policy list, loaded on first read of pCollection.
    /// </summary>
    private static PolicyCollection Collection;
	
    /// <summary>
    /// 속성 Collection 가져오기/설정하기(public 변수와 같은 역할)
    /// </summary>
    public static PolicyCollection pCollection
    {
        get
        {
            if (Collection == null)
            {
                IPolicyController controller = new PolicyController();
                Collection = controller.GetPolicyList();
            }
            return Collection;
        }
        set
        {
            Collection = value;
        }
    }

    /// <summary>
    /// 정책 목록 갱신
    /// </summary>
    public static void RefreshPolicyCollection()
    {
        IPolicyController controller = new PolicyController();
        Collection = controller.GetPolicyList();
    }

    /// <summary>
    /// Returns the field without loading; null until pCollection or a refresh has filled it.
    /// </summary>
    public static PolicyCollection pmCollection()
	{
        // Collection 반환
        return Collection;
	}
}
