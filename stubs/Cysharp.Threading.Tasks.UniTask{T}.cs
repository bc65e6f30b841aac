// Stand-in for UniTask<T> (Cysharp.Threading.Tasks), which NuGet does not serve: an awaitable async
// return type that hands the work on to .NET's Task.
namespace Cysharp.Threading.Tasks
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    [AsyncMethodBuilder(typeof(UniTaskMethodBuilder<>))]
    public readonly struct UniTask<T>
    {
        private readonly Task<T> m_Task;

        public UniTask(Task<T> task)
        {
            m_Task = task;
        }

        public TaskAwaiter<T> GetAwaiter()
        {
            return m_Task.GetAwaiter();
        }
    }
}
