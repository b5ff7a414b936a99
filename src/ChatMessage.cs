/*
 * Holds one assistant chat turn: whether the user or the system sent it, the message and reasoning
 * text, image data kept as a string, and any tweak definitions suggested with it.
 */
using System.Collections.Generic;

internal sealed class ChatMessage
{
    private bool isUser;

    private bool isSystemMessage;

    private string message = "";

    private string reasoning = "";

    private string imageData = "";

    private List<TweakDefinition> tweaks = new List<TweakDefinition>();

    public bool IsUser
    {
        get { return isUser; }
        set { isUser = value; }
    }

    public bool IsSystemMessage
    {
        get { return isSystemMessage; }
        set { isSystemMessage = value; }
    }

    public string Message
    {
        get { return message; }
        set { message = value; }
    }

    public string Reasoning
    {
        get { return reasoning; }
        set { reasoning = value; }
    }

    public string ImageData
    {
        get { return imageData; }
        set { imageData = value; }
    }

    /// <summary>
    /// Tweaks has a public setter, so a caller can replace the list or set it to null.
    /// </summary>
    public List<TweakDefinition> Tweaks
    {
        get { return tweaks; }
        set { tweaks = value; }
    }
}
