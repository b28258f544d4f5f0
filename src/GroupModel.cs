using System.Linq;
using System.Web;
using LegatoVDI_Web.Model;

/// <summary>
/// GroupModel의 요약 설명
/// </summary>
public static class GroupModel
{
    /// <summary>
    /// Shared by every request; filled on first read and replaced by RefreshGroupCollection or by
    /// GroupController.GetGroupList.
    /// </summary>
    private static GroupCollection Collection;
	
    /// <summary>
    /// 속성 Collection 가져오기/설정하기(public 변수와 같은 역할)
    /// </summary>
    public static GroupCollection gCollection
    {
        get
        {
            if (Collection == null)
            {
                IGroupController controller = new GroupController();
                // GroupController.GetGroupList also writes this property, so the assignment here
                // stores the same list a second time.
                Collection = controller.GetGroupList();
            }
            return Collection;
        }
        set
        {
            Collection = value;
        }
    }

    /// <summary>
    /// 관리그룹 목록 갱신
    /// </summary>
    public static void RefreshGroupCollection()
    {
        IGroupController controller = new GroupController();
        Collection = controller.GetGroupList();
    }

    public static void AddGroup(GroupItem item)
    {
        gCollection.Add(item);
    }

    public static void DeleteGroup(int gUID)
    {
        // 목록에 없는 GUID면 Remove(null)이 아무것도 지우지 않음
        gCollection.Remove(gCollection.Where(p => p.ShowGUID == gUID).FirstOrDefault());
    }

    public static void ModifyGroup()
    {
    }

    /// <summary>
    /// Returns the field without loading, so this is null until the property or a refresh has run.
    /// </summary>
    public static GroupCollection gmCollection()
	{
        // Collection 반환
        return Collection;
	}
}
