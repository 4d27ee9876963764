using System;
using System.Diagnostics;

/// <summary>
/// Represents a tuple with 2 typed values. You can easily extend it by
/// copying&pasting the code to create tuples of more typed values.
/// 
/// You can access to value 1 with _1 property and value 2 with _2.
/// </summary>
/// <typeparam name="A">Type of first value of the tuple.</typeparam>
/// <typeparam name="B">Type of second value of the tuple.</typeparam>
public class Tuple<A,B>
{
    /// <summary>
    /// Backing fields are hidden so that the debugger shows only _1 and _2.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private A item1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private B item2;

    public A _1
    {
        get { return item1; }
        set { item1 = value; }
    }

    public B _2
    {
        get { return item2; }
        set { item2 = value; }
    }

    /// <summary>
    /// Assigns through the setters; values stay mutable afterwards.
    /// </summary>
    public Tuple(A first, B second)
    {
        this._1 = first;
        this._2 = second;
    }
}

/// <summary>
/// Same pattern with three values. As a class with no equality override, two triples compare by
/// reference, not by content.
/// </summary>
public class Triple<A,B,C>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private A item1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private B item2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private C item3;

    public A _1
    {
        get { return item1; }
        set { item1 = value; }
    }

    public B _2
    {
        get { return item2; }
        set { item2 = value; }
    }

    public C _3
    {
        get { return item3; }
        set { item3 = value; }
    }

    public Triple(A first, B second, C third)
    {
        this._1 = first;
        this._2 = second;
        this._3 = third;
    }
}
