namespace SpineWorkFlow
{
    /// <summary>
    /// Work-flow rules; WorkFlow_Rule.WorkModule_ID names the module that a rule belongs to.
    /// </summary>
    public class WorkFlowRules
    {
        public enum Modules
        {
            PMS = 1,
            PMS_Module = PMS
        }
    }
}
