/*
 * Holds integer bounds and returns a fresh random value each time Current is read.
 */
using System;

internal sealed class RandomRange
{
    private int minimum;
    private int maximum;
    private int lowerLimit;
    private int upperLimit;
    private System.Random random;

    public int Maximum
    {
        get => this.maximum;
        private set => this.maximum = value;
    }

    public int Minimum
    {
        get => this.minimum;
        private set => this.minimum = value;
    }

    /// <summary>
    /// Random.Next leaves out the upper bound, so minimum 1 and maximum 5 give 1 to 4; equal bounds
    /// give minimum.
    /// </summary>
    public int Current => this.random.Next(this.minimum, this.maximum);
}
