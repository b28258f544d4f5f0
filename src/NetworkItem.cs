using System;
using System.Web;

/// <summary>
/// NetworkItem에 대한 요약 설명입니다.
/// </summary>
public class NetworkItem
{
    #region 맴버
    /// <summary>
    /// The struct is copied when the item is built, so each item keeps its own values.
    /// </summary>
    private stNetworkItem _networkItem;
    #endregion
    #region 생성자
    public NetworkItem(stNetworkItem item)
	{
        _networkItem = item;
	}
    #endregion
    #region 속성

    /// <summary>
    /// 호스트 번호
    /// </summary>
    public string HSID
    {
        get
        {
            // The properties only read the stored struct, so the item cannot be changed after it
            // is built.
            return _networkItem.HSID;
        }
    }
    /// <summary>
    /// 호스트 명
    /// </summary>
    public string HostName
    {
        get
        {
            return _networkItem.HostName;
        }
    }
    /// <summary>
    /// 네트워크 명
    /// </summary>
    public string NetworkName
    {
        get
        {
            return _networkItem.NetworkName;
        }
    }
    /// <summary>
    /// 타입
    /// </summary>
    public string Type
    {
        get
        {
            return _networkItem.Type;
        }
    }
    /// <summary>
    /// 설명
    /// </summary>
    public string Description
    {
        get
        {
            return _networkItem.Description;
        }
    }
    /// <summary>
    /// 생성일
    /// </summary>
    public string CreateDate
    {
        get
        {
            return _networkItem.CreateDate;
        }
    }
    /// <summary>
    /// 수정일
    /// </summary>
    public string ModifyDate
    {
        get
        {
            return _networkItem.ModifyDate;
        }
    }
    #endregion
}
