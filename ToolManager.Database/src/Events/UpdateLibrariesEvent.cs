/*
 * Prism pub/sub event published with an empty argument class, so it carries no data.
 */
using Prism.Events;

namespace ToolManager.Database.Events;

public class UpdateLibrariesEvent : PubSubEvent<UpdateLibrariesEventArgs> { }

public class UpdateLibrariesEventArgs { }
