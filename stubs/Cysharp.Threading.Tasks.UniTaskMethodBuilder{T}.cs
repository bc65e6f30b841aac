// Builds the UniTask<T> that an async method returns, handing the work on to .NET's
// AsyncTaskMethodBuilder<T>; part of the UniTask stand-in.
namespace Cysharp.Threading.Tasks
{
    using System;
    using System.Runtime.CompilerServices;

    public struct UniTaskMethodBuilder<T>
    {
        private AsyncTaskMethodBuilder<T> m_Builder;

        /// <summary>
        /// Wraps a .NET Task&lt;T&gt; in a new UniTask&lt;T&gt; on every read, whereas UniTask's
        /// own builder returns a UniTask&lt;T&gt; over a pooled promise and creates no Task.
        /// </summary>
        public UniTask<T> Task => new UniTask<T>(m_Builder.Task);

        public static UniTaskMethodBuilder<T> Create()
        {
            return default;
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine)
            where TStateMachine : IAsyncStateMachine
        {
            m_Builder.Start(ref stateMachine);
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
            m_Builder.SetStateMachine(stateMachine);
        }

        public void SetResult(T result)
        {
            m_Builder.SetResult(result);
        }

        public void SetException(Exception exception)
        {
            m_Builder.SetException(exception);
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion
            where TStateMachine : IAsyncStateMachine
        {
            m_Builder.AwaitOnCompleted(ref awaiter, ref stateMachine);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion
            where TStateMachine : IAsyncStateMachine
        {
            m_Builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
        }
    }
}
