using System.Threading.Tasks;

#nullable disable
public interface IResultRepository
{
  Task<OAuthToken> LoadAsync();

  Task<OAuthToken> SaveAsync(OAuthToken token);
}
