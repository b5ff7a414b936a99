/*
 * Holds static serializer, reader, writer and HTTP settings, with one HttpClient shared by all
 * requests.
 */
using System.Net.Http;
using System.Threading;

#nullable disable
internal sealed class UpdateClient
{
  public static MetadataCache SerializerSettings;
  public static MetadataCache ReaderSettings;
  public static OptionalCount HttpSettings;
  private static OptionalCount currentCount;
  public static MetadataCache WriterSettings;
  /// <summary>
  /// Its initial count of 1 lets only one caller hold it at a time until Release.
  /// </summary>
  private static readonly SemaphoreSlim requestLock = new SemaphoreSlim(1);
  private static readonly HttpClient httpClient = new HttpClient();
}
