internal sealed partial class SettingsTree
{
    private readonly string name;
    /// <summary>
    /// Leaves and branches live in separate string-keyed maps, so the same key can appear once in
    /// each.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, SettingsTree.SettingsLeaf> leaves;
    private readonly System.Collections.Generic.Dictionary<string, SettingsTree.SettingsBranch> branches;

    private sealed class SettingsBranch
    {
        private readonly SettingsTree.SettingsNode first;
        private readonly SettingsTree.SettingsNode second;
        /// <summary>
        /// The only field here that can change after construction; first and second stay fixed,
        /// while current can be reassigned.
        /// </summary>
        private SettingsTree.SettingsNode current;
    }

    private sealed class SettingsNode
    {
        private readonly SettingsTree.SettingsOwner owner;
        /// <summary>
        /// Offset and length together describe a span of the owner, with name and index kept beside
        /// it.
        /// </summary>
        private readonly int offset;
        private readonly int length;
        private readonly string name;
        private readonly int index;
    }

    private sealed class SettingsLeaf
    {
        /// <summary>
        /// Both nodes are readonly, so a leaf keeps the same primary and secondary for its whole
        /// life.
        /// </summary>
        private readonly SettingsTree.SettingsNode primary;
        private readonly SettingsTree.SettingsNode secondary;
    }
}
