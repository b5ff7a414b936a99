/*
 * Holds an hpt source, pixel width, height, depth, stride, a frame count and a read-only list of
 * tags.
 */
using System.Collections.Generic;

public sealed class ImageInfo
{
    private hpt source;
    private int width;
    private int height;
    private int depth;
    private int stride;
    private int frameCount;
    private IReadOnlyList<string> tags;
}
