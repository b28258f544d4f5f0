/// <summary>
/// Contract with a single member that returns VM templates as a VMTemplateCollection.
/// </summary>
public interface ITemplateController
{
    VMTemplateCollection GetTemplateList();
}
