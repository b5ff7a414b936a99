public enum UploadState
{
}
