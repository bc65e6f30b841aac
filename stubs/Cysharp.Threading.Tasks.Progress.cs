// Stand-in for UniTask's Progress (Cysharp.Threading.Tasks): each report reaches the action at once,
// on the reporting thread and in order.
namespace Cysharp.Threading.Tasks
{
    using System;

    public static class Progress
    {
        public static IProgress<T> Create<T>(Action<T> handler)
        {
            return new ActionProgress<T>(handler);
        }

        private sealed class ActionProgress<T> : IProgress<T>
        {
            private readonly Action<T> m_Handler;

            public ActionProgress(Action<T> handler)
            {
                m_Handler = handler;
            }

            public void Report(T value)
            {
                m_Handler(value);
            }
        }
    }
}
