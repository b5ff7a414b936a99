/*
 * Plain record of one download: a key, a name, a creation time and a Guid identifier, all
 * settable.
 */
using System;

public sealed class DownloadState {

    public string Key {
        get;
        set;
    }

    public string Name {
        get;
        set;
    }

    public DateTime CreationDate {
        get;
        set;
    }

    public Guid Id {
        get;
        set;
    }

    public RelayCommand DeleteCommand {
        get;
        set;
    }

    public RelayCommand DownloadCommand {
        get;
        set;
    }
}
