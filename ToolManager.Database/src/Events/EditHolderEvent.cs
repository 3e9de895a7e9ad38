/*
 * Prism pub/sub event whose payload carries a Cancel flag that starts false and subscribers can
 * set.
 */
using Prism.Events;

namespace ToolManager.Database.Events;

public class EditHolderEvent : PubSubEvent<EditHolderEventArgs> { }

public class EditHolderEventArgs
{
    public EditHolderEventArgs()
    {
        Cancel = false;
    }

    public bool Cancel { get; set; }
}
