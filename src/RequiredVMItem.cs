/*
 * Exposes one required-VM record read-only: the constructor stores a stRequiredVMItem as given,
 * and each Show property returns one of its fields for a RequiredVMCollection to list.
 */
using System;
using System.Web;

/// <summary>
/// RequiredVMItem에 대한 요약 설명입니다.
/// </summary>
public class RequiredVMItem
{
    #region 변수
    private stRequiredVMItem _reqVMItem;
    #endregion

	public RequiredVMItem(stRequiredVMItem item)
	{
        // Stored once with no setters, so a changed record needs a new item.
        _reqVMItem = item;
	}
    public int ShowIndex
    {
        get { return _reqVMItem.Index; }
    }

    public string ShowVMName
    {
        get { return _reqVMItem.VMName; }
    }

    public string ShowUPN
    {
        get { return _reqVMItem.UPN; }
    }

    public string ShowRequestMember
    {
        get { return _reqVMItem.RequestMember; }
    }

    public string ShowSPID
    {
        get { return _reqVMItem.SPID; }
    }

    public string ShowState
    {
        get { return _reqVMItem.State; }
    }

    public string ShowStateDetail
    {
        get { return _reqVMItem.StateDetail; }
    }

    public string ShowCreateDate
    {
        get { return _reqVMItem.CreateDate; }
    }

    public string ShowUpdateDate
    {
        get { return _reqVMItem.UpdateDate; }
    }
}
