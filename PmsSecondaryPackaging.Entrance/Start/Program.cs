using System.Threading;

namespace PmsSecondaryPackaging.Entrance.Start
{
    /// <summary>
    /// 程序启动
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // The constructor loads the settings and starts every manager on background tasks, so
            // the process is only kept alive here.
            EntranceProgram entranceProgram = new EntranceProgram();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
