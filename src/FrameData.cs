using System;

#nullable disable
internal partial struct FrameData : IDisposable
{
  public uint Flags;
  public nint Handle;
  public nint Context;
  public FrameDescriptor Descriptor;
  public FrameBuffer Buffer;
  public FrameHeader Header;
  public nint Reserved;
  public FramePayload Payload;
  public nint Cookie;
  private nint _allocation;
  public FrameMetadata Metadata;
  public FrameTrailer Trailer;

    public void Dispose()
    {
        if (_allocation != 0)
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(_allocation);
            _allocation = 0;
        }
    }
}
