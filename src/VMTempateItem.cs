using System.Web;

/// <summary>
/// VMTempateItem에 대한 요약 설명입니다.
/// </summary>
public class VMTempateItem
{

    private string _templateID;
    private string _name;
    private string _os;
    private string _language;
    private string _bitType;
    private string _clientType;
    private string _totalSize;
    private string _path;
    private string _storageType;
    private string _fileName;
    private string _createDate;
    private string _modifyDate;

    /// <summary>
    /// Every value is kept as the string it was given, and nothing is checked.
    /// </summary>
    public VMTempateItem(string TemplateID, string Name, string OS, string Language, string BitType, string ClientType, string Size, string Path, string StorageType, string FileName, string CreateDate, string ModifyDate)
    {
        _templateID = TemplateID;
        _name = Name;
        _os = OS;
        _language = Language;
        _bitType = BitType;
        _clientType = ClientType;
        _totalSize = Size;
        _path = Path;
        _storageType = StorageType;
        _fileName = FileName;
        _createDate = CreateDate;
        _modifyDate = ModifyDate;
    }

    /// <summary>
    /// 템플릿 번호
    /// </summary>
    public string ShowTemplateID
    {
        get { return _templateID; }
    }

    /// <summary>
    /// 이름
    /// </summary>
    public string ShowName
    {
        get { return _name; }
    }

    /// <summary>
    /// 운영체제
    /// </summary>
    public string ShowOS
    {
        get { return _os; }
    }
    /// <summary>
    /// 언어
    /// </summary>
    public string ShowLanguage
    {
        get { return _language; }
    }

    /// <summary>
    /// 비트 타입
    /// </summary>
    public string ShowBitType
    {
        // Example: a stored value of "64" is shown as "64Bit".
        get { return _bitType + "Bit"; }
    }
    /// <summary>
    /// 클라이언트 타입
    /// </summary>
    public string ShowClientType
    {
        get { return _clientType; }
    }

    /// <summary>
    /// 용량
    /// </summary>
    public string ShowSize
    {
        // Example: a stored value of "40" is shown as "40GB"; an empty value shows as "GB".
        get { return _totalSize + "GB"; }
    }

    /// <summary>
    /// 물리 위치
    /// </summary>
    public string ShowPath
    {
        get { return _path; }
    }

    /// <summary>
    /// 저장소 유형
    /// </summary>
    public string ShowStorageType
    {
        get { return _storageType; }
    }

    /// <summary>
    /// 파일 이름
    /// </summary>
    public string ShowFileName
    {
        get { return _fileName; }
    }

    /// <summary>
    /// 생성 시간
    /// </summary>
    public string ShowCreateDate
    {
        get { return _createDate; }
    }

    /// <summary>
    /// 수정 시간
    /// </summary>
    public string ShowModifyDate
    {
        get { return _modifyDate; }
    }
}
