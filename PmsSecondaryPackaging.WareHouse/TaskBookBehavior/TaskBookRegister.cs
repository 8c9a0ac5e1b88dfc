using PmsSecondaryPackaging.TaskManager.TaskBookBehavior;

namespace PmsSecondaryPackaging.WareHouse.TaskBookBehavior
{
    /// <summary>
    /// Creating this object is enough to register the behaviours; the locals themselves are left
    /// unused.
    /// </summary>
    public class TaskBookRegister
    {
        public TaskBookRegister()
        {
            TaskBookBehavior_65020 taskBookBehavior_65020 = new TaskBookBehavior_65020();
            TaskBookBehavior_65021 taskBookBehavior_65021 = new TaskBookBehavior_65021();
        }
    }
}
