using System;
using System.Web;

/// <summary>
/// StorageItem에 대한 요약 설명입니다.
/// </summary>
public class StorageItem
{
    private string _storageID;
    private string _name;
    private string _group;
    private string _path;
    private string _type;
    private string _totalSize;
    private string _usingSpace;
    private string _state;
    private string _stateDetail;
    private string _createDate;
    private string _modifyDate;
    private string _updateDate;

	/// <summary>
	/// Every value is a string kept exactly as received, and nothing is checked or converted.
	/// </summary>
	public StorageItem(string StorageID, string StorageName, string StorageGroup, string Path, string Type, string TotalSize,string UsingSpace, string State, string StateDetail, string CreateDate, string ModifyDate, string UpdateDate)
	{
        _storageID = StorageID;
        _name = StorageName;
        _group = StorageGroup;
        _path = Path;
        _type = Type;
        _totalSize = TotalSize;
        _usingSpace = UsingSpace;
        _state = State;
        _stateDetail = StateDetail;
        _createDate = CreateDate;
        _modifyDate = ModifyDate;
        _updateDate = UpdateDate;
	}
    /// <summary>
    /// 스토리지 번호
    /// </summary>
    public string ShowStorageID
    {
        get { return _storageID; }
    }
    /// <summary>
    /// 스토리지 이름
    /// </summary>
    public string ShowStorageName
    {
        get { return _name; }
    }
    /// <summary>
    /// 스토리지 그룸
    /// </summary>
    public string ShowStorageGroup
    {
        get { return _group; }
    }

    /// <summary>
    /// 물리 위치
    /// </summary>
    public string ShowPath
    {
        get { return _path; }
    }
    /// <summary>
    /// 타입
    /// </summary>
    public string ShowType
    {
        get { return _type; }
    }

    /// <summary>
    /// 총 용량
    /// </summary>
    public string ShowTotalSize
    {
        // The unit is added as text; an empty size shows as "GB" alone.
        get { return _totalSize + "GB"; }
    }
    /// <summary>
    /// 사용량
    /// </summary>
    public string ShowUsingSpace
    {
        // The used space follows the same rule and has no number conversion.
        get { return _usingSpace + "GB"; }
    }
    /// <summary>
    /// 상태
    /// </summary>
    public string ShowState
    {
        get { return _state; }
    }

    /// <summary>
    /// 상태 사유
    /// </summary>
    public string ShowStateDetail
    {
        get { return _stateDetail; }
    }
    /// <summary>
    /// 수집시간
    /// </summary>
    public string ShowCreateDate
    {
        // The date text is kept exactly as the service formatted it.
        get { return _createDate; }
    }
    /// <summary>
    /// 수정시간
    /// </summary>
    public string ShowModifyDate
    {
        get { return _modifyDate; }
    }
    /// <summary>
    /// 업댓주기
    /// </summary>
    public string ShowUpdateDate
    {
        get { return _updateDate; }
    }
}
