/*
 * Groups the data shapes for a chat call and its replies. A ChatRequest carries a key, a hardware
 * id, a numeric model, a mode string and a list of ChatMessage entries. Each ChatMessage holds a
 * role, content text and a list of ImagePayload, and each image has MIME type, data and URL
 * strings. SimpleResponse and CodedResponse are success-and-message reply shapes, and the second
 * also carries a code.
 */
using System.Collections.Generic;

internal sealed class ApiClient2
{
    /// <summary>
    /// Message has a private setter, so only ApiResult's own code can change it.
    /// </summary>
    internal sealed class ApiResult
    {
        private bool success;
        private string message;
        public string Message { get; private set; }
    }
    /// <summary>
    /// Each property reads and writes its backing field with no checks, so null or empty strings
    /// pass through unchanged.
    /// </summary>
    internal sealed class ImagePayload
    {
        private string mimeType;
        private string data;
        private string url;

        [SerializedName("MimeType")]
        public string MimeType
        {
            get => mimeType;
            set => mimeType = value;
        }

        [SerializedName("Data")]
        public string Data
        {
            get => data;
            set => data = value;
        }

        [SerializedName("Url")]
        public string Url
        {
            get => url;
            set => url = value;
        }
    }
    private sealed class SimpleResponse
    {
        private bool success;
        private string message;
        public bool Success { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Differs from SimpleResponse only by the extra Code string.
    /// </summary>
    private sealed class CodedResponse
    {
        private bool success;
        private string code;
        private string message;
        public bool Success { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
    internal sealed class ChatRequest
    {
        private string proKey;
        private string hardwareId;
        private int model;
        private string mode;
        /// <summary>
        /// Messages is a plain List, so entries are held and serialized in the order they were
        /// added.
        /// </summary>
        private List<ApiClient2.ChatMessage> messages;

        [SerializedName("ProKey")]
        public string ProKey
        {
            get => proKey;
            set => proKey = value;
        }

        [SerializedName("HardwareId")]
        public string HardwareId
        {
            get => hardwareId;
            set => hardwareId = value;
        }

        /// <summary>
        /// Model is an int, so it is written as a number, not a name.
        /// </summary>
        [SerializedName("Model")]
        public int Model
        {
            get => model;
            set => model = value;
        }

        [SerializedName("Mode")]
        public string Mode
        {
            get => mode;
            set => mode = value;
        }

        [SerializedName("Messages")]
        public List<ApiClient2.ChatMessage> Messages
        {
            get => messages;
            set => messages = value;
        }
    }
    internal sealed class ChatMessage
    {
        private string role;
        private string content;
        /// <summary>
        /// Nothing here gives Images a default list, so it stays null until a caller assigns one.
        /// </summary>
        private List<ApiClient2.ImagePayload> images;

        [SerializedName("Role")]
        public string Role
        {
            get => role;
            set => role = value;
        }

        [SerializedName("Content")]
        public string Content
        {
            get => content;
            set => content = value;
        }

        [SerializedName("Images")]
        public List<ApiClient2.ImagePayload> Images
        {
            get => images;
            set => images = value;
        }
    }
}
