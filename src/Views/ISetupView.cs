/*
 * Contract for a setup window exposing its magic word and a load event.
 */
using System;

namespace QRun.Views
{
    public interface ISetupView
    {
        MagicWord MagicWord { get; }

        event EventHandler Loaded;
    }
}
