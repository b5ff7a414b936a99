using System;
using Xunit;

public class JobTests
{
    [Fact]
    public void ActivityTimestamps_StartAndEndAreSentAsUnixMilliseconds()
    {
        ActivityTimestamps timestamps = new ActivityTimestamps();

        timestamps.Start = new DateTime(2024, 1, 2, 3, 4, 5, 600, DateTimeKind.Utc);
        timestamps.End = null;

        Assert.Equal(1704164645600UL, timestamps.StartUnix);
        Assert.Equal(0UL, timestamps.EndUnix);
    }
}
