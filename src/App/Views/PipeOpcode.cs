namespace App.Views
{
    public enum PipeOpcode
    {
        Config,
        Event,
    }
}
