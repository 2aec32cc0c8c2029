using System;
using System.Diagnostics;

internal sealed class DelegateInvoker : DelegateBase
{
    /// <summary>
    /// The wrapped delegate. It is called late-bound, so the argument count and types are checked
    /// only when InvokeDelegate runs.
    /// </summary>
    private Delegate target;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long duration;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isEnabled;

    public long Duration
    {
        get
        {
            return this.duration;
        }
    }

    public bool IsReady
    {
        get
        {
            return true;
        }
    }

    public bool IsEnabled
    {
        get
        {
            return this.isEnabled;
        }
        set
        {
            this.isEnabled = value;
        }
    }

    public DelegateInvoker(Delegate callback, bool enabled)
    {
        this.target = callback;
        // This goes through the property, whose setter only stores the value, so it has the same
        // effect as assigning the field.
        this.IsEnabled = enabled;
    }

    /// <summary>
    /// Ignores sender and passes args straight to DynamicInvoke, returning the delegate's result,
    /// or null for a void delegate; an exception thrown inside the delegate arrives wrapped in
    /// TargetInvocationException.
    /// </summary>
    public object InvokeDelegate(object sender, object[] args)
    {
        object obj = this.target.DynamicInvoke(args);
        return obj;
    }

    /// <summary>
    /// Maps a fixed set of input codes to signed results. Any code not listed, such as 72 or 75,
    /// falls through to -1.
    /// </summary>
    internal static int TranslateCode(int code)
    {
        switch (code)
        {
            case 65:
                return 7;
            case 66:
                return 120;
            case 67:
                return -125;
            case 68:
                return -2;
            case 69:
                return -118;
            case 70:
                return -127;
            case 71:
                return -6;
            case 73:
                return 0;
            case 74:
                return 11;
            case 76:
                return 28;
            case 78:
                return -24;
            case 79:
                return -3;
            case 81:
                return 26;
            case 84:
                return -21;
            default:
                return -1;
        }
    }
}
