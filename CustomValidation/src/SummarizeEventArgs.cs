using System;

namespace CustomValidation
{
    /// <summary>
    /// Event data of SummarizeEventHandler.
    /// </summary>
    public class SummarizeEventArgs : EventArgs
    {
    }
}
