// Stand-in for UniRx's CompositeDisposable, which NuGet does not serve: hands on to System.Reactive's.
namespace UniRx
{
    using System;

    public sealed class CompositeDisposable : IDisposable
    {
        private readonly System.Reactive.Disposables.CompositeDisposable m_Disposables =
            new System.Reactive.Disposables.CompositeDisposable();

        public void Add(IDisposable item)
        {
            m_Disposables.Add(item);
        }

        public void Dispose()
        {
            m_Disposables.Dispose();
        }
    }
}
