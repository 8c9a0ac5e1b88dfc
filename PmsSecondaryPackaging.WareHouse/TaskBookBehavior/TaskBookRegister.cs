using PmsSecondaryPackaging.TaskManager.TaskBookBehavior;

namespace PmsSecondaryPackaging.WareHouse.TaskBookBehavior
{
    /// <summary>
    /// Creating this object is enough to register the behaviours; the instances are not kept.
    /// </summary>
    public class TaskBookRegister
    {
        public TaskBookRegister()
        {
            new TaskBookBehavior_65020();
            new TaskBookBehavior_65021();
        }
    }
}
