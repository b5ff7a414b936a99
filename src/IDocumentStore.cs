/*
 * Contract for loading a FileJournal asynchronously with cancellation, and for saving one back
 * without a token.
 */
using System.Threading;
using System.Threading.Tasks;

public interface IDocumentStore
{
    Task<FileJournal> LoadDocumentAsync(CancellationToken cancellationToken);
    Task SaveDocumentAsync(FileJournal journal);
}
