/*
 * Identifies a profile by id, name and version; only the id is exposed, and assigning a null id
 * throws ArgumentNullException.
 */
using System;



public sealed class ProfileReference
{
    private string id;

    private string name;

    private string version;

    public string Id
    {
        get
        {
            return id;
        }

        set
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            id = value;
        }
    }
}
