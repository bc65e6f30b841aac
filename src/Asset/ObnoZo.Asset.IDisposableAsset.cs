namespace ObnoZo.Asset
{
    using System;

    /// <summary>
    /// A loaded asset that stays held until it is disposed.
    /// </summary>
    public interface IDisposableAsset<T> : IDisposable
    {
        T Asset { get; }
    }
}
