using System;
using System.Web;

/// <summary>
/// NetworkGroupItem에 대한 요약 설명입니다.
/// </summary>
public class NetworkGroupItem
{
    #region 맴버

    /// <summary>
    /// The struct is copied when the item is built.
    /// </summary>
    private stNetworkGroup _networkGroup;
    #endregion

    #region 생성자
    public NetworkGroupItem(stNetworkGroup item)
	{
        _networkGroup = item;
	}
    #endregion
    #region 속성
    /// <summary>
    /// 호스트 그룹
    /// </summary>
    public string HostGroup
    {
        get
        {
            // Returns the host group name.
            return _networkGroup.HostGroup;
        }
    }
    /// <summary>
    /// 네트워크 
    /// </summary>
    public string NetworkName
    {
        get
        {
            return _networkGroup.NetworkName;
        }
    }
    /// <summary>
    /// 타입
    /// </summary>
    public string Type
    {
        get
        {
            return _networkGroup.Type;
        }
    }
    /// <summary>
    /// 호스트 수
    /// </summary>
    public string HostCount
    {
        get
        {
            return _networkGroup.HostCount;
        }
    }
    #endregion
}
