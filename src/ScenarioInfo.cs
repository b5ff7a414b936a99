/*
 * Describes a scenario with an id, a name, an Only string and phase durations. The three string
 * setters reject null, while Durations accepts any value, including null.
 */
using System;
using App.Views;

internal sealed class ScenarioInfo
{
    private string id;

    private string name;

    private string only;

    private PhaseDurations durations;

    public string Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    /// <summary>
    /// Only is used as it stands; like Id and Name it throws ArgumentNullException on null but
    /// accepts an empty string.
    /// </summary>
    public string Only
    {
        get
        {
            return only;
        }
        set
        {
            only = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    public PhaseDurations Durations
    {
        get
        {
            return durations;
        }
        set
        {
            durations = value;
        }
    }
}
