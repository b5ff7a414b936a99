public interface IRecommendationSource
{
}
