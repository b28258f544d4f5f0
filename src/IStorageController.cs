/// <summary>
/// Contract that lists storages and storage groups as two separate collection types.
/// </summary>
public interface IStorageController
{
    StorageCollection GetStorageList();
    StorageGroupCollection GetGroupList();
}
