/*
 * Defines the wire models for the assistant chat service: a request carrying credentials, model
 * choice and message history, messages with optional images, a response text, result and error
 * shapes, and streamed turns tagged by type.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Net.Http;

internal sealed class ChatClient
{
    private sealed class OperationResult
    {
        public bool Success { get; set; }
        public string? Message { get; set; }
    }

    internal sealed class ChatRequest
    {
        /// <summary>
        /// Every serialized name matches its property name exactly, so renaming a property does not
        /// change the JSON key.
        /// </summary>
        [SerializedName("ProKey")]
        public string? ProKey { get; set; }

        [SerializedName("HardwareId")]
        public string? HardwareId { get; set; }

        [SerializedName("Model")]
        public int Model { get; set; }

        [SerializedName("ModelId")]
        public string? ModelId { get; set; }

        [SerializedName("CatalogVersion")]
        public int CatalogVersion { get; set; }

        [SerializedName("ReasoningEffort")]
        public string? ReasoningEffort { get; set; }

        [SerializedName("AppVersion")]
        public string? AppVersion { get; set; }

        [SerializedName("Mode")]
        public string? Mode { get; set; }

        /// <summary>
        /// Messages, and Images in each message, start as empty lists, so an object built without
        /// them holds an empty list rather than null.
        /// </summary>
        [SerializedName("Messages")]
        public List<ChatMessage> Messages { get; set; } = new();
    }

    internal sealed class ChatMessage
    {
        [SerializedName("Role")]
        public string? Role { get; set; }

        [SerializedName("Content")]
        public string? Content { get; set; }

        [SerializedName("Images")]
        public List<ImagePart> Images { get; set; } = new();
    }

    internal sealed class ChatResponse
    {
        /// <summary>
        /// The setter is private, so code outside this class cannot assign Message directly.
        /// </summary>
        public string? Message { get; private set; }
    }

    internal sealed class ImagePart
    {
        [SerializedName("MimeType")]
        public string? MimeType { get; set; }

        [SerializedName("Data")]
        public string? Data { get; set; }

        [SerializedName("Url")]
        public string? Url { get; set; }
    }

    private sealed class ErrorResult
    {
        public bool Success { get; set; }
        public string? Code { get; set; }
        public string? Message { get; set; }
    }

    internal sealed class ChatTurn
    {
        public string? Type { get; set; }
        public string? Content { get; set; }

        /// <summary>
        /// Type checks ignore case, so Content, CONTENT and content all make IsContent true; a null
        /// or unknown Type makes all three checks false.
        /// </summary>
        public bool IsContent => string.Equals(Type, "content", StringComparison.OrdinalIgnoreCase);
        public bool IsReasoning => string.Equals(Type, "reasoning", StringComparison.OrdinalIgnoreCase);
        public bool IsError => string.Equals(Type, "error", StringComparison.OrdinalIgnoreCase);
    }
}
