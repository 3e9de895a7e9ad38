/*
 * Enumerates thread profile forms, each with a description key.
 */
namespace ToolManager.Database
{
    public enum ThreadShapeList
    {
        [System.ComponentModel.Description("ThreadShapeList_Metric")]
        Metric,
        [System.ComponentModel.Description("ThreadShapeList_Unified")]
        Unified,
        [System.ComponentModel.Description("ThreadShapeList_Acme")]
        Acme,
        [System.ComponentModel.Description("ThreadShapeList_AcmeStub")]
        Acmestub,
        [System.ComponentModel.Description("ThreadShapeList_ButtressPull")]
        Buttresspull,
        [System.ComponentModel.Description("ThreadShapeList_ButtressPush")]
        Buttresspush,
        [System.ComponentModel.Description("ThreadShapeList_NPT")]
        NPT,
        /// <summary>
        /// Undefined is last with value 7, so default(ThreadShapeList) is Metric. Code that tests
        /// for an unset shape must compare against Undefined explicitly.
        /// </summary>
        [System.ComponentModel.Description("ThreadShapeList_Undefined")]
        Undefined
    }
}
