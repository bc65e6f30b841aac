// Stand-in for UniTask (Cysharp.Threading.Tasks), which NuGet does not serve: an awaitable async
// return type that hands the work on to .NET's Task.
namespace Cysharp.Threading.Tasks
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    [AsyncMethodBuilder(typeof(UniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        private readonly Task m_Task;

        public UniTask(Task task)
        {
            m_Task = task;
        }

        public TaskAwaiter GetAwaiter()
        {
            return m_Task.GetAwaiter();
        }
    }
}
