/// <summary>
/// WideModel 의 요약 설명
/// </summary>

public static class WideModel
{
    /// <summary>
    /// Each cached list starts as null, and a null field tells its property getter to fetch the
    /// list on the next read.
    /// </summary>
    private static HostCollection hostCollection = null;
    private static HostGroupCollection hostGroupCollection = null;
    private static StorageCollection storageCollection = null;
    private static VMTemplateCollection templateCollection = null;
    private static LegatoVDI_Web.Model.IPPoolCollection ippoolCollection = null;
    private static StorageGroupCollection storageGroupCollection = null;
    private static CollectionInfoCollection collectionInfoCollection = null;
    private static NetworkCollection networkCollection = null;
    private static NetworkGroupCollection networkGroupCollection = null;

    /// <summary>
    /// The controllers are created once, when the class is first used, and are shared by every
    /// property and every caller.
    /// </summary>
    private static IHostController HostController = new HostController();
    private static IStorageController StorageController = new StorageController();
    private static ITemplateController TemplateController = new TempleteController();
    private static IIPPoolController IPPoolController = new IPPoolController();

    public static HostCollection HostCollection
    {
        get
        {
            // The first read calls GetHostList with its empty default, which in HostController
            // means the full host list rather than one group.
            if (hostCollection == null) 
            {
                hostCollection = HostController.GetHostList();
            }
            return hostCollection;
        }
        // Setting null forces a fresh fetch on the next read. Setting a collection replaces the
        // cache without any remote call.
        set
        {
            hostCollection = value;
        }
    }


    public static HostGroupCollection HostGroupCollection
    {
        get
        {
            if (hostGroupCollection == null)
            {
                // Filled from HostController.GetGroupList, so the IDs come from the GHID column.
                hostGroupCollection = HostController.GetGroupList();
            }
            return hostGroupCollection;
        }
        set
        {
            hostGroupCollection = value;
        }
    }


    public static StorageCollection StorageCollection
    {
        get
        {
            if (storageCollection == null)
            {
                // The cached list stays until a setter replaces it; nothing here reloads it after
                // storage changes.
                storageCollection = StorageController.GetStorageList();
            }
            return storageCollection;
        }
        set
        {
            storageCollection = value;
        }
    }


    public static VMTemplateCollection TemplateCollection
    {
        get
        {
            if (templateCollection == null)
            {
                templateCollection = TemplateController.GetTemplateList();
            }
            return templateCollection;
        }
        set
        {
            templateCollection = value;
        }
    }


    public static LegatoVDI_Web.Model.IPPoolCollection IPpoolCollection
    {
        get
        {
            if (ippoolCollection == null)
            {
                // If the fetch throws, the field stays null and the next read tries again. The
                // same holds for every property here.
                ippoolCollection = IPPoolController.GetIPPoolList();
            }
            return ippoolCollection;
        }
        set
        {
            ippoolCollection = value;
        }
    }
    /// <summary>
    /// 스토리지 그룹 컬렉션
    /// </summary>
    public static StorageGroupCollection StorageGroupCollection
    {
        get
        {
            if (storageGroupCollection == null)
            {
                storageGroupCollection = StorageController.GetGroupList();
            }
            return storageGroupCollection;
        }
        set
        {
            storageGroupCollection = value;
        }
    }

    public static CollectionInfoCollection CollectionInfoCollection
    {
        get
        {
            if (collectionInfoCollection == null)
            {
                // Collection info comes from HostController, not from a separate controller.
                collectionInfoCollection = HostController.GetCollectionList();
            }
            return collectionInfoCollection;
        }
        set
        {
            collectionInfoCollection = value;
        }
    }

    public static NetworkGroupCollection NetworkGroupCollection
    {
        get
        {
            if (networkGroupCollection == null)
            {
                // Called with the empty GroupName default, which is passed unchanged to the remote
                // group query.
                networkGroupCollection = HostController.GetNetworkGroupList();
            }
            return networkGroupCollection;
        }
        set
        {
            networkGroupCollection = value;
        }
    }

    public static NetworkCollection NetworkCollection
    {
        get
        {
            if (networkCollection == null)
            {
                // Called with the empty HostID default, which HostController passes straight to
                // the network query rather than branching on it.
                networkCollection = HostController.GetNetworkList();
            }
            return networkCollection;
        }
        set
        {
            networkCollection = value;
        }
    }
}
