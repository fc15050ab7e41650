using System;

namespace QRun.Views
{
    public interface ISetupView
    {
        MagicWord MagicMord { get; }

        event EventHandler Loaded;
    }
}
