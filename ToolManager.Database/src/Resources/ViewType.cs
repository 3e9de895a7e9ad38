/*
 * Two view kinds with no explicit values, so GAFControlView is 0 and GAFErrorView is 1.
 */
namespace ToolManager.Database.Resources
{
    public enum ViewType
    {
        GAFControlView,
        GAFErrorView
    }
}
