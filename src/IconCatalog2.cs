/// <summary>
/// Keeps one static ObservableCollection of icon entries shared by all users. Each entry has a
/// code, a name and a bitmap; the bitmap is get-only, while the code and name can be edited.
/// </summary>
internal sealed class IconCatalog2 {
    private static System.Collections.ObjectModel.ObservableCollection<IconCatalog2.IconEntry> entries;
    public sealed class IconEntry : ObservableModel {
        private string code;
        private System.Windows.Media.Imaging.BitmapSource icon;
        private string name;
        public string Code { get; set; }
        public System.Windows.Media.Imaging.BitmapSource Icon { get; }
        public string Name { get; set; }
    }
}
