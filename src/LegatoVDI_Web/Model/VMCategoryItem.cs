using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// VDI 가상 머신 카테고리 항목
    /// </summary>
    public class VMCategoryItem
    {
        /// <summary>
        /// The struct is copied in once, so later changes to the caller's variable do not reach
        /// this item.
        /// </summary>
        private stVMCategory _vmCategory;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="VMCategory">가상 머신 정보</param>
        public VMCategoryItem(stVMCategory VMCategory)
        {
            _vmCategory = VMCategory;
        }

        /// <summary>
        /// 가상 머신 가상머신명
        /// </summary>
        public string ShowName
        {
            // Each property returns one field of the stored struct without changing it.
            get { return _vmCategory.Name ; }
        }

        /// <summary>
        /// Ip
        /// </summary>
        public string ShowIP
        {
            get { return _vmCategory.IP; }
        }

        /// <summary>
        /// 호스트 번호
        /// </summary>
        public string ShowHSID
        {
            get { return _vmCategory.HSID; }
        }

        /// <summary>
        /// 호스트 명
        /// </summary>
        public string ShowHostName
        {
            get { return _vmCategory.HostName; }
        }

        /// <summary>
        /// 스토리지 사용경로
        /// </summary>
        public string ShowStoragePath
        {
            get { return _vmCategory.StoragePath; }
        }

        /// <summary>
        /// 할당된 사용자 UPN
        /// </summary>
        public string ShowUPN
        {
            get { return _vmCategory.UPN; }
        }

        /// <summary>
        /// 컬렉션 번호
        /// </summary>
        public string ShowCLID
        {
            get { return _vmCategory.CLID; }
        }

        /// <summary>
        /// 컬렉션 명
        /// </summary>
        public string ShowCollectionName
        {
            get { return _vmCategory.CollectionName; }
        }

        /// <summary>
        /// 기본이미지 번호
        /// </summary>
        public string ShowBaseVMTemplateVTID
        {
            get { return _vmCategory.BaseVMTemplateVTID; }
        }

        /// <summary>
        /// 기본이미지 명
        /// </summary>
        public string ShowBaseVMTemplateName
        {
            get { return _vmCategory.BaseVMTemplateName; }
        }

        /// <summary>
        /// 운영체제
        /// </summary>
        public string ShowOS
        {
            get { return _vmCategory.OS; }
        }

        /// <summary>
        /// 상태
        /// </summary>
        public string ShowState
        {
            get { return _vmCategory.State; }
        }

        /// <summary>
        /// 상태 이유
        /// </summary>
        public string ShowStateDetail
        {
            get { return _vmCategory.StateDetail; }
        }

        /// <summary>
        /// 상태
        /// </summary>
        public string ShowVMState
        {
            // VMState is a separate field from State and may hold a different value.
            get { return _vmCategory.VMState; }
        }

        /// <summary>
        /// 상태 이유
        /// </summary>
        public string ShowVMStateDetail
        {
            get { return _vmCategory.VMStateDetail; }
        }

        /// <summary>
        /// 가동 시간
        /// </summary>
        public string ShowVMUptime
        {
            // The uptime is shown exactly as the service supplied it.
            get { return _vmCategory.VMUptime; }
        }

        /// <summary>
        /// 상태 업데이트 시간
        /// </summary>
        public string ShowVMStateUpdateTime
        {
            get { return _vmCategory.VMStateUpdateTime; }
        }

        /// <summary>
        /// 생성시간
        /// </summary>
        public string ShowCreateDate
        {
            // The creation date text is passed through unchanged.
            get { return _vmCategory.CreateDate; }
        }

        /// <summary>
        /// 수정시간
        /// </summary>
        public string ShowModifyDate
        {
            get { return _vmCategory.ModifyDate; }
        }

        /// <summary>
        /// 업데이트시간
        /// </summary>
        public string ShowUpdateDate
        {
            get { return _vmCategory.UpdateDate; }
        }
    }
}
