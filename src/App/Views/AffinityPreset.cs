namespace App.Views
{
    public class AffinityPreset
    {
    }
}
